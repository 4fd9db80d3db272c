/*
 * Draws one property line, a localized property name with a signed value whose format depends on
 * the property's number type, and can optionally wrap both labels in fixed game colors. The
 * PropData overload just unpacks id and value into the main overload.
 */
using System;
using FenbeNex;
using UnityEngine;

public class RuneZonePropTextScript : MonoBehaviour
{
    public UILabel mName;
    public UILabel mValue;

    private void OnDestroy()
    {
        mName = null;
        mValue = null;
    }

    public void SetDisplay(PropData d, bool isFixColor = false)
    {
        SetDisplay(d.id, d.value, isFixColor);
    }

    public void SetDisplay(int propid, float value, bool isFixColor = false)
    {
        PropertyItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(propid);
        mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName);
        switch ((PropNumType) item.mNumType)
        {
            case PropNumType.PERCENT:
                // Percent values are stored as fractions. For example, 0.05 becomes "+5%" and
                // 0.1234 becomes "+12.34%", rounded to two decimals.
                mValue.text =  "+" + Math.Round(value * 100, 2) + "%";
                break;
            case PropNumType.FIXED:
                // Fixed values are rounded to two decimals, so 3.14159 shows as "+3.14".
                mValue.text = "+" + Math.Round(value, 2);
                break;
            // With an unknown number type, the value label keeps its previous text; only an error
            // is logged.
            default:
                Debug.LogError("未知类型");
                break;
        }
        if (isFixColor)
        {
            // Each text gets a color prefix and NGUI's "[-]" closing tag, so the color covers only
            // that label's text.
            mName.text = LMMonoSignleton<GameTool>.GetInstance().GetColorStr(enGameColor.enGameColor_9) + mName.text + "[-]";
            mValue.text = LMMonoSignleton<GameTool>.GetInstance().GetColorStr(enGameColor.enGameColor_7) + mValue.text + "[-]";
        }
    }
}
