/*
 * Shows one day's tile in the seven-day login reward panel. SevenRewardScript calls SetDisplay
 * with that day's award data and with the claimed and selected flags. SetDisplay keeps the award
 * data, sets the day label and overlays, and fills the icon and text from the first reward in the
 * award's reward string. OnReceiveClick reparses the same string and opens the tank purchase
 * window when that first reward is a tank.
 */
using System.Collections.Generic;
using UnityEngine;
public class SevenRewardItem : MonoBehaviour
{
    public UISprite mDaySpriteBg;
    public GameObject mSpriteBg;
    public UILabel mLabelDay;
    public UITextureInfo mTextureInfo;
    public UILabel mLabelName;
    public GameObject mGetObj;
    public GameObject mSelectObj;

    /// <summary>
    /// Set by SetDisplay and read again by OnReceiveClick, so a tile must be displayed before it is
    /// clicked.
    /// </summary>
    private FenbeNex.SevenDayAwardItem mSevenDayAwardItem;

    private int mDay;
    private int mCanQueryDay;
    private bool mIsGet;
    private bool mIsSelect;

    /// <summary>
    /// A null award leaves the tile exactly as it was, with no field or widget changed.
    /// </summary>
    public void SetDisplay(FenbeNex.SevenDayAwardItem sevenDayAwardItem, bool isGet, bool isSelect, int iCanQueryDay)
    {
        if (sevenDayAwardItem != null)
        {
            mSevenDayAwardItem = sevenDayAwardItem;
            mDay = sevenDayAwardItem.mDayID;
            mCanQueryDay = iCanQueryDay;
            mIsGet = isGet;
            mIsSelect = isSelect;
            mLabelDay.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEVENLOGIN_DAYDES), sevenDayAwardItem.mDayID);
            mGetObj.SetActive(isGet);
            mSpriteBg.SetActive(!isGet);
            mSelectObj.SetActive(isSelect);
            // The selected state takes priority over claimed, so a tile that is both selected and
            // claimed gets the selected colour and background. Claimed tiles get white, and all
            // others get light blue.
            if (isSelect)
            {
                mLabelDay.color = new Color(1f, 0.95686275f, 0.36078432f);
                mDaySpriteBg.spriteName = "diban_24";
            }
            else if (isGet)
            {
                mLabelDay.color = new Color(1f, 1f, 1f);
                mDaySpriteBg.spriteName = "diban_26";
            }
            else
            {
                mLabelDay.color = new Color(0.627451f, 0.93333334f, 1f);
                mDaySpriteBg.spriteName = "diban_13";
            }

            // Only the first parsed reward drives the display. An empty list or missing item data
            // leaves the icon and name label unchanged.
            List<GameItem> items = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToItemList(sevenDayAwardItem.mLoginRewared);
            if (items.Count > 0 && items[0].itemData != null)
            {
                mTextureInfo.SetDisplay(items[0].itemData.mUIArtID, true);
                if (items[0].type == GSProto.enAwardType.enAwardType_Tank)
                {
                    // Tanks show their localised name. Props and items show only their count, and
                    // any other reward type leaves the label as it was.
                    mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(items[0].itemData.mNameLocID);
                }
                else if (items[0].type == GSProto.enAwardType.enAwardType_Prop)
                {
                    mLabelName.text = items[0].Count.ToString();
                }
                else if (items[0].type == GSProto.enAwardType.enAwardType_Item)
                {
                    mLabelName.text = items[0].Count.ToString();
                }
                else
                {

                }
            }
        }
    }

    /// <summary>
    /// Reparses the stored reward string instead of reusing what SetDisplay parsed, so it depends
    /// on mSevenDayAwardItem having been set.
    /// </summary>
    public void OnReceiveClick()
    {
        List<GameItem> items = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToItemList(mSevenDayAwardItem.mLoginRewared);
        if (items.Count > 0 && items[0].itemData != null)
        {
            mTextureInfo.SetDisplay(items[0].itemData.mUIArtID, true);
            if (items[0].type == GSProto.enAwardType.enAwardType_Tank)
            {
                // Takes the field after the first '#' as the tank id. int.Parse throws if that
                // field is missing or is not an integer.
                string[] str = mSevenDayAwardItem.mLoginRewared.Split('#');
                LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(int.Parse(str[1]), enSrcShop.enSrcShop_Shop);
            }
        }
    }

    void OnDestroy()
    {
        mDaySpriteBg = null;
        mLabelDay = null;
        mTextureInfo = null;
        mLabelName = null;
        mGetObj = null;
        mSelectObj = null;
        mSpriteBg = null;
        mSevenDayAwardItem = null;
    }
}
