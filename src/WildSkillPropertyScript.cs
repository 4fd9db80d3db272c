/*
 * Shows one skill property row: a name from a localisation ID, a level-scaled value with the next
 * increment, and an icon chosen by property type.
 */
using UnityEngine;


/// <summary>
/// 技能属性
/// </summary>
public class WildSkillPropertyScript : MonoBehaviour
{
    /// <summary>
    /// 属性名字
    /// </summary>
    public UILabel mLabelPropertyName;
    /// <summary>
    /// 属性图标
    /// </summary>
    public UISprite mSpriteProperty;
    /// <summary>
    /// 属性数值
    /// </summary>
    public UILabel mLabelPropertyNum;
   
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="iValue">属性原始值</param>
    /// <param name="iLv">等级</param>
    /// <param name="strProperty">属性提升字符串</param>
    /// <param name="iLocNameID">技能名字</param>
    public void SetDisplay(int iValue,int iLv,string strProperty,int iLocNameID,enTypeSkillProp enType)
    {
        int iMaxLv = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
        mLabelPropertyName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(iLocNameID);
        mLabelPropertyNum.mForceNoArabic = true;
        string[] strArray = strProperty.Split('#');
        
        // The shown value is the base plus the first iLv - 1 increments from the '#'-separated
        // string. For example, base 100 with "10#20#30" at level 3 gives 100 + 10 + 20 = 130.
        float fValue = iValue;
        for (int i = 0; i < strArray.Length; i++)
        {
            if (i < iLv - 1)
            {
                fValue += float.Parse(strArray[i]);
            }
        }
        mLabelPropertyNum.text = fValue.ToString();
        // Below the maximum level, the next increment is appended as green +text (+30 in the
        // example), so the string needs at least iLv entries.
        if (iLv != iMaxLv)
        {
            mLabelPropertyNum.text += "[2def2d]+" + strArray[iLv - 1] + "[-]";
        }

        // Types other than health and damage keep the previous sprite.
        if (enType == enTypeSkillProp.enTypeSkillProp_Health)
        {
            mSpriteProperty.spriteName = "ic_hp2";
        }
        else if (enType == enTypeSkillProp.enTypeSkillProp_Damage)
        {
            mSpriteProperty.spriteName = "ic_dam";
        }
    }

    void OnDestroy()
    {
       
        mLabelPropertyName = null;
        mSpriteProperty = null;
        mLabelPropertyNum = null;

    }
}
