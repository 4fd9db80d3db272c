/*
 * Fills one history row with a sprite chosen by iSex and a two-color name and message text. It
 * also toggles a pair of buttons against UIBattle's PingBi cache. The two click handlers swap the
 * buttons and add the row's UUID to the cache or remove it, keeping the visible button in step
 * with what SetDisplay reads.
 */
using UnityEngine;
using System;


public class UIWatchDMHistoryItem : MonoBehaviour
{
    public int mIndex = 0;

    public UILabel mLabel;

    public UISprite mSex;

    public GameObject mGuanZhuObj;

    public GameObject mUnGuanZhuObj;
    
    private DMData mData;

    public int mBaseHeight = 90;

    public int mBaseRow = 2;

    /// <summary>
    /// Fixed value returned by GetHeight. UIWatchDMHistory spaces its rows from it.
    /// </summary>
    private int mInfoItemHeight = 62;

    private void OnDestroy()
    {
        mLabel = null;

        mSex = null;

        mGuanZhuObj = null;

        mUnGuanZhuObj = null;

        mData = null;
    }

    public int GetHeight()
    {
        return mInfoItemHeight;
    }

    public void SetDisplay(DMData data)
    {
        this.mData = data;

        if (mSex != null)
        {
            // iSex 1 picks ico_nv. Any other value, including the default 0, picks ico_nan.
            if (data.iSex == 1)
            {
                mSex.spriteName = "ico_nv";
            }
            else
            {
                mSex.spriteName = "ico_nan";
            }
        }

        string color_7 = LocManager.GetColorStr(enColorIndex.enColor_7);
        string color_8 = LocManager.GetColorStr(enColorIndex.enColor_8);
        string content = null;
        if (data.mName != null && data.mName.Length > 0)
        {
            // color_7 tints the name and color_8 the message, and each [-] closes the preceding
            // tag. An empty or null name leaves only the message.
            content = $"{color_7}{data.mName}[-] {color_8}{data.mContent}[-]";
        }
        else
        {
            content = $"{color_8}{data.mContent}[-]";
        }

        this.mLabel.text = content;

        // A row whose UUID matches the stored UserUUID shows neither button. Other rows show
        // mUnGuanZhuObj when the UUID is in the PingBi cache, and mGuanZhuObj otherwise.
        string userUUID = PlayerPrefs.GetString("UserUUID", string.Empty);
        if (!userUUID.Equals(data.mUUID))
        {
            if (LMMonoSignleton<UIBattle>.GetInstance().HasKeyInPingBiCache(data.mUUID))
            {
                mGuanZhuObj.SetActive(false);
                mUnGuanZhuObj.SetActive(true);
            }
            else
            {
                mGuanZhuObj.SetActive(true);
                mUnGuanZhuObj.SetActive(false);
            }
        }
        else
        {
            mGuanZhuObj.SetActive(false);
            mUnGuanZhuObj.SetActive(false);
        }
    }

    public void OnGuanzhuEvent()
    {
        mGuanZhuObj.SetActive(false);
        mUnGuanZhuObj.SetActive(true);

        // Uses the mData stored by SetDisplay, so SetDisplay must have run first.
        LMMonoSignleton<UIBattle>.GetInstance().AddPingBiCache(this.mData.mUUID);
    }

    public void OnUnGuanzhuEvent()
    {
        mGuanZhuObj.SetActive(true);
        mUnGuanZhuObj.SetActive(false);

        LMMonoSignleton<UIBattle>.GetInstance().RemovePingBiCache(this.mData.mUUID);
    }

}
