/*
 * Shows one reward slot from either an AwardUnit or an OpenChestResult. It looks up the config
 * entry for the reward's type in the matching factory, sets the art and the localized name, and
 * shows the count only when it is above one. The data object is kept, so pressing the slot opens a
 * tip for it and releasing hides the tip. When a lookup returns null, the widgets keep whatever an
 * earlier call showed.
 */
using UnityEngine;
using System;
using FenbeNex;

public class GameItemScript : MonoBehaviour
{

    public UITextureInfo mArt;

    public UILabel mCount;

    public UILabel mName;

    public UITextureInfo mTextureInfoBg;

    public GameObject mUISpriteObj;

    public UISprite mADTypeSprite;

    /// <summary>
    /// Class of the data last accepted by SetDisplay; left unchanged for unrecognized data.
    /// </summary>
    System.Type type;

    /// <summary>
    /// Last object passed to SetDisplay, even an unrecognized one; GetData and OnPress read it.
    /// </summary>
    object mData;
    void OnDestroy()
    {
        mData = null;

        mArt = null;

        mCount = null;

        mName = null;

        mTextureInfoBg = null;

        mUISpriteObj = null;
    }

    public object GetData()
    {
        return mData;
    }

    /// <summary>
    /// mArt must be set, while the other widgets are optional. bIsBigIcon only matters for props
    /// and items, where it picks mUIArtID over mSmallArtID.
    /// </summary>
    public void SetDisplay(object data, bool bIsBigIcon = false)
    {
        mData = data;
        if (data is GSProto.AwardUnit)
        {
            type = typeof(GSProto.AwardUnit);
            GSProto.AwardUnit temp = data as GSProto.AwardUnit;
            // iType is a raw int cast to the award enum. Props and items share one branch, and the
            // item factory is given the type.
            switch ((GSProto.enAwardType)temp.iType)
            {
                case GSProto.enAwardType.enAwardType_Prop:
                case GSProto.enAwardType.enAwardType_Item:
                    FenbeNex.ItemItem itemItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(temp.iId, (GSProto.enAwardType)temp.iType);
                    if (itemItem != null)
                    {
                        // Items show the sprite object and hide the quality background, and tanks
                        // do the reverse. Runes, skins and shells leave both as an earlier call
                        // set them.
                        if (mUISpriteObj != null)
                        {
                            mUISpriteObj.SetActive(true);
                        }
                        if (mTextureInfoBg != null)
                        {
                            mTextureInfoBg.gameObject.SetActive(false);
                        }
                        if (bIsBigIcon)
                        {
                            mArt.SetDisplay(itemItem.mUIArtID, true);
                        }
                        else
                        {
                            mArt.SetDisplay(itemItem.mSmallArtID, true);
                        }
                        if (mName != null)
                        {
                            mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(itemItem.mNameLocID);
                        }
                        
                    }
                    break;

                case GSProto.enAwardType.enAwardType_Tank:
                    FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(temp.iId);
                    if (tankItem != null)
                    {
                        if (mUISpriteObj != null)
                        {
                            mUISpriteObj.SetActive(false);
                        }
                        if (mTextureInfoBg != null)
                        {
                            // The tank's quality value is cast to the hero card quality enum to
                            // pick the background icon.
                            mTextureInfoBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty, CardTag_Type.CardTag_Type_Tank), true);
                            mTextureInfoBg.gameObject.SetActive(true);
                        }
                        mArt.SetDisplay(tankItem.mUIArtName,true);
                        if (mName != null)
                        {
                            mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItem.mNameLocID);
                        }
                        
                    }
                    break;

                case GSProto.enAwardType.enAwardType_Rune:
                    FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(temp.iId);
                    if (runeItem != null)
                    {
                        mArt.SetDisplay(runeItem.mArtID, true);
                        if (mName != null)
                        {
                            mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(runeItem.mName);
                        }
                    }

                    break;

                case GSProto.enAwardType.enAwardType_Skin:
                    FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(temp.iId);
                    if (skinItem != null)
                    {
                        mArt.SetDisplay(skinItem.mUIArtName, true);
                        if (mName != null)
                        {
                            mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mNameLocID);
                        }
                    }
                    break;

                case GSProto.enAwardType.enAwardType_Shell:

                    FenbeNex.TankShellItem shellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(temp.iId);
                    if (shellItem != null)
                    {
                        mArt.SetDisplay(shellItem.mUIArtName, true);
                        if (mName != null)
                        {
                            mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(shellItem.mNameLocID);
                        }
                    }
                    break;

                default:
                    // Unknown award types log an error but still fall through to the count update
                    // below.
                    Debug.LogError("未知类型");
                    break;
            }

            if (mCount != null)
            {
                // A count of 1 or less hides the label; 3 shows "3".
                if (temp.iVal > 1)
                {
                    mCount.gameObject.SetActive(true);
                    mCount.text = temp.iVal.ToString();
                }
                else
                {
                    mCount.gameObject.SetActive(false);
                }
            }

        }
        else if (data is GSProto.OpenChestResult)
        {
            type = typeof(GSProto.OpenChestResult);
            GSProto.OpenChestResult temp = data as GSProto.OpenChestResult;
            // A chest result always shows a rune and never a count.
            FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(temp.iRuneItemID);
            if (runeItem != null)
            {
                mArt.SetDisplay(runeItem.mArtID, true);
                if (mName != null)
                {
                    mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(runeItem.mName);
                }
            }
            if (mCount != null)
            {
                mCount.gameObject.SetActive(false);
            }
        }
        else
        {
            // mData is already stored here, so an unrecognized object is still returned by
            // GetData.
            Debug.LogError("未能识别的类型");
        }
    }

    /// <summary>
    /// b is true on press and false on release. Release always hides the tip, whatever the data.
    /// </summary>
    void OnPress(bool b)
    {
        if (b)
        {
            if (mData is GSProto.AwardUnit)
            {
                // This local shadows the type field. Only rune awards open a tip; other award
                // types log and return.
                GSProto.enAwardType type = (GSProto.enAwardType)(mData as GSProto.AwardUnit).iType;
                if (type != GSProto.enAwardType.enAwardType_Rune)
                {
                    Debug.LogError("未知类型");
                    return;
                }
                LMMonoSignleton<CommonTipSgl>.GetInstance().Open(mData);
            }
            else if (mData is GSProto.OpenChestResult)
            {
                LMMonoSignleton<CommonTipSgl>.GetInstance().Open(mData);
            }
            else
            {
                Debug.LogError("未能识别的类型");
            }
        }
        else
        {
            CommonTipSgl.Hidden();
        }
    }
}
