/*
 * Plain data record describing one message box. UIMessageBoxScript.Refresh reads it:
 * mMessageBoxShowType picks which panel is filled and mMessageBoxType picks the button layout.
 * Only the fields that the chosen panel and layout read have any effect.
 */
using UnityEngine;


public class MessageBoxData
{
    public enMonetaryUnitType mEnMonetaryUnitType = enMonetaryUnitType.enMonetaryUnitType_Gold;
    public enMessageBoxType mMessageBoxType;
    public string mTitle;
    public string mContent;
    public string mLeftBtnDes;
    public string mMidBtnDes;
    public string mRightBtnDes;
    public int mDepth = 0;
    public string mTipIcon;
    public int mShopId = 0;
    public bool mShowClose = true;
    public enMessageBoxShowType mMessageBoxShowType;
    public string mPlayerName;
    public int mDanID = 0;
    public int mRank = 0;
    public int mRankStar = 0;
    public int  mHeadID = 0;
    public bool mIsMan = true;
    public int mRoomRule;
    public int mstrTime = 0;
    public int mTimeToOpen = 0;
   
    public string strInvitationDes;
    public string strCostXml;
    public string mTankTexture;
    public string mDes;
    /// <summary>
    /// Read only by the COST_CANCEL layout, which shows it on the cost button and turns that label
    /// red when the player's diamonds are below it.
    /// </summary>
    public int mCost = 0;
}
