/*
 * Writes one rune property line: the localized property name, and the value with a plus sign,
 * shown as a plain number or a percentage depending on the property's number type.
 */
using UnityEngine;

public class RuneTipPropTextScript : MonoBehaviour
{
    public UILabel mName;
    public UILabel mValue;

    void OnDestroy()
    {
        mName = null;
        mValue = null;
    }

    public void SetDisplay(int propid,float value)
    {
        FenbeNex.PropertyItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(propid);
        mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName);
        switch(item.mNumType)
        {
            case (int)PropNumType.FIXED:
                mValue.text = "+" + System.Math.Round(value,2);
                break;
            case (int)PropNumType.PERCENT:
                // Percent values arrive as fractions: 0.125 becomes "+12.5%", rounded to two
                // decimals.
                mValue.text = "+" + System.Math.Round((value * 100),2) +"%";
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }
}
