/*
 * Shows a card's name and level on two labels, passing the level through a localized format
 * string, and keeps a tank object reference that OnDestroy clears.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 卡片名称与等级显示
/// </summary>
public class WildCardInfoScript : MonoBehaviour
{
    public UILabel mName;
    public UILabel mLevel;
    private GameObject mTankObj;

    public GameObject TankObj
    {
        get
        {
            return mTankObj;
        }
        set
        {
            mTankObj = value;
        }
    }

    public void SetDisplay(string strName, int iLevel)
    {
        mName.text = strName;
        mLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULTV2_LEVELDES), iLevel);
    }

    void OnDestroy()
    {
        mTankObj = null;
        mName = null;
        mLevel = null;
    }
}
