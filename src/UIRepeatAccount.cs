/*
 * Shows the duplicate-account choice screen, with server-sent ranks on the left and locally saved
 * ranks on the right. Open stores the server data on the actor's TankSystem, and SetDiplay reads
 * it back from there, so the screen can be redrawn later without the data being passed again. The
 * two save buttons record which side to keep and then ask for confirmation in a yes/no message
 * box. Only a yes sends a bind-account request built from the saved sign-in values. The drop and
 * save buttons just deactivate this object, while the back button destroys the whole window
 * through UIRepeatAccountSgl.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

/// <summary>
/// 账号重名界面
/// </summary>
public class UIRepeatAccount : MonoBehaviour
{
    /// <summary>
    /// 标题
    /// </summary>
    public UILabel mTitle;
    /// <summary>
    /// 标题描述
    /// </summary>
    public UILabel mTitleDes;
    /// <summary>
    /// 丢弃按钮文字
    /// </summary>
    public UILabel mDropBtnLabel;
    /// <summary>
    /// 保存新账号文字
    /// </summary>
    public UILabel mSaveNewBtnLabel;
    /// <summary>
    /// 保留原始账号文字
    /// </summary>
    public UILabel mSaveOldBtnLabel;
    /// <summary>
    /// 左段位图标
    /// </summary>
    public UISprite mDuanWei_0;
    /// <summary>
    /// 左段位文字
    /// </summary>
    public UILabel mDuanWei_Label_0;
    /// <summary>
    /// 左军团图标
    /// </summary>
    public UISprite mTeamDuanWei_0;
    /// <summary>
    /// 左军团文字
    /// </summary>
    public UILabel mTeamDuanWei_Label_0;
    /// <summary>
    /// 右段位图标
    /// </summary>
    public UISprite mDuanWei_1;
    /// <summary>
    /// 右段位文字
    /// </summary>
    public UILabel mDuanWei_Label_1;
    /// <summary>
    /// 右军团图标
    /// </summary>
    public UISprite mTeamDuanWei_1;
    /// <summary>
    /// 右军团文字
    /// </summary>
    public UILabel mTeamDuanWei_Label_1;
    /// <summary>
    /// 左标题
    /// </summary>
    public UILabel mLeftTitle;
    /// <summary>
    /// 右标题
    /// </summary>
    public UILabel mRightTitle;
    /// <summary>
    /// 是否使用当前数据
    /// </summary>
    private bool mIsUseCurrentData;

    private void OnDestroy()
    {
        mTitle = null;
        mTitleDes = null;
        mDropBtnLabel = null;
        mSaveNewBtnLabel = null;
        mSaveOldBtnLabel = null;
        mDuanWei_0 = null;
        mDuanWei_Label_0 = null;
        mTeamDuanWei_0 = null;
        mTeamDuanWei_Label_0 = null;
        mDuanWei_1 = null;
        mDuanWei_Label_1 = null;
        mTeamDuanWei_1 = null;
        mTeamDuanWei_Label_1 = null;
        mLeftTitle = null;
        mRightTitle = null;
    }

    /// <summary>
    /// 重复账号的时候收到服务器发过来的账号信息
    /// </summary>
    /// <param name="data"></param>
    public void Open(AccountSegment data)
    {
        // Open and SetDiplay look up the actor and TankSystem the same way, and each returns early
        // with a log line if either is missing.
        Actor tActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (tActor == null)
        {
            Debug.Log("Actor is Null");
            return;
        }
        TankSystem tankSys = tActor.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("TankSystem is Null");
            return;
        }
        // Storing the data here comes before drawing, because SetDiplay never takes the data as a
        // parameter and reads only this field.
        tankSys.mRepeatAccountData = data;
        SetDiplay();
    }

    public void SetDiplay()
    {
        Actor tActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (tActor == null)
        {
            Debug.Log("Actor is Null");
            return;
        }
        TankSystem tankSys = tActor.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("TankSystem is Null");
            return;
        }
        // Any early return here leaves the window's active state unchanged, because the activation
        // at the end is never reached.
        AccountSegment data = tankSys.mRepeatAccountData;
        if(data == null)
        {
            Debug.Log("Data is Null");
            return;
        }
        // All static texts are localized again on every call, so a redraw also picks up the
        // current language.
        mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_TITLE);
        mTitleDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_TITLE_DES);
        mDropBtnLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_DROP_BIND_BTN);
        mSaveNewBtnLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_SAVE_NEW_BTN);
        mSaveOldBtnLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_SAVE_OLD_BTN);
        mLeftTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_LEFT_TITLE);
        mRightTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_SWITCH_RIGHT_TITLE);

        // Left column: the server's segment and team segment IDs are looked up in their managers.
        // An unknown ID leaves that label and icon as they were.
        int currentSegmentID_0 = 0;
        int currentTeamSegmentID_0 = 0;
        if (data != null)
        {
            currentSegmentID_0 = data.iSegment;
            currentTeamSegmentID_0 = data.iTeamSegment;
            SegmentItem tSegmentItem_0 = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(currentSegmentID_0);
            if (tSegmentItem_0 != null)
            {
                // The segment label joins two localized texts with one space, so name "A" and
                // description "B" become "A B". The team label uses the name alone.
                mDuanWei_Label_0.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tSegmentItem_0.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tSegmentItem_0.mNameDes);
                string sprName_0 = tSegmentItem_0.mSegmentIcon;
                mDuanWei_0.spriteName = sprName_0;
            }
            TeamSegmentItem tTeamSegmentItem_0 = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(currentTeamSegmentID_0);
            if (tTeamSegmentItem_0 != null)
            {
                mTeamDuanWei_Label_0.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tTeamSegmentItem_0.mName);
                string sprName_0 = tTeamSegmentItem_0.mSegmentIcon;
                mTeamDuanWei_0.spriteName = sprName_0;
            }
        }

        // Right column: IDs come from local PlayerPrefs, and 1 is used when a key is absent. For
        // example, with no saved value, segment item 1 is shown.
        int currentSegmentID_1 = PlayerPrefs.GetInt("CurSegmentID", 1);
        int currentTeamSegmentID_1 = PlayerPrefs.GetInt("CurTeamSegmentID", 1); ;
        if (data != null)
        {
            SegmentItem tSegmentItem_1 = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(currentSegmentID_1);
            if (tSegmentItem_1 != null)
            {
                mDuanWei_Label_1.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tSegmentItem_1.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tSegmentItem_1.mNameDes);
                string sprName_1 = tSegmentItem_1.mSegmentIcon;
                mDuanWei_1.spriteName = sprName_1;
            }
            TeamSegmentItem tTeamSegmentItem_1 = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(currentTeamSegmentID_1);
            if (tTeamSegmentItem_1 != null)
            {
                mTeamDuanWei_Label_1.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tTeamSegmentItem_1.mName);
                string sprName_1 = tTeamSegmentItem_1.mSegmentIcon;
                mTeamDuanWei_1.spriteName = sprName_1;
            }
        }
        // The window becomes visible only after both columns and all the texts are filled.
        gameObject.SetActive(true);
    }

    public void OnDropBtnEvent()
    {
        // Dropping sends nothing. The window is only deactivated, so the singleton and its
        // instance remain, and the next Open reuses them.
        gameObject.SetActive(false);
    }

    public void OnSaveNewBtnEvent()
    {
        // True asks the server to keep the current data. The window hides at once while the
        // confirmation box stays up.
        SendBindAccountReq(true);
        gameObject.SetActive(false);
    }

    public void OnSaveOldBtnEvent()
    {
        // False asks the server to keep the other data. It goes through the same confirmation as
        // the other save button.
        SendBindAccountReq(false);
        gameObject.SetActive(false);
    }

    public void OnBackEvent()
    {
        // Unlike the other buttons, this path pops the cache entry and destroys the singleton,
        // which then destroys this window.
        UIRepeatAccountSgl.PopHidden();
    }
    
    /// <summary>
    /// 发送账号绑定请求
    /// </summary>
    private void SendBindAccountReq(bool bUseCurrentData)
    {
        // The choice is kept in a field because the message-box callback receives only the click
        // type. A second press before answering overwrites it.
        mIsUseCurrentData = bUseCurrentData;
        MessageBoxData tMessageBoxData = new MessageBoxData();
        tMessageBoxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        tMessageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ACCOUNT_CONTENT);
        tMessageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
        tMessageBoxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        tMessageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        // The callback fires with the user's click, and only a yes click leads to a send.
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tMessageBoxData, HandleSendBindAccountReqEvent, enMessageGetMoreType.enType_Diamond);
    }
    /// <summary>
    /// 处理发送账号绑定请求回调
    /// </summary>
    /// <param name="enType"></param>
    private void HandleSendBindAccountReqEvent(enClickType enType)
    {
        // Any click other than yes closes without sending anything.
        if (enType == enClickType.enType_YES)
        {
            // Missing keys read as empty strings, and these values are copied into the request
            // without any checks.
            string userId = PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty);
            string ssoUserId = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
            string ssoToken = PlayerPrefs.GetString(LocalConstKey.SSOToken, string.Empty);
            string ssoType = PlayerPrefs.GetString(LocalConstKey.SSOType, string.Empty);

            CSMessage msg = new CSMessage();
            msg.iCmd = 10040;
            msg.reqBindAccount = new CMD_DO_BINDACCOUNT_CS();
            msg.reqBindAccount.useCurrentData = mIsUseCurrentData;
            msg.reqBindAccount.account = new GameAccount();
            msg.reqBindAccount.account.strUUID = userId;
            // "apple" fills a Game Center account and "google" fills a Google account. Any other
            // type, including empty, sends the request with only the UUID and useCurrentData set.
            if (ssoType == "apple")
            {
                msg.reqBindAccount.account.iAccountType = (int)enAccountType.enAccountType_GAMECENTER;
                msg.reqBindAccount.account.gameCenterAccount = new AccountGameCenter();
                msg.reqBindAccount.account.gameCenterAccount.strAccessToken = ssoToken;
                msg.reqBindAccount.account.gameCenterAccount.strPlayerID = ssoUserId;
            }
            else if (ssoType == "google")
            {
                msg.reqBindAccount.account.iAccountType = (int)enAccountType.enAccountType_GOOGLE;
                msg.reqBindAccount.account.googleAccount = new AccountGoogle();
                msg.reqBindAccount.account.googleAccount.strIDToken = ssoToken;
                msg.reqBindAccount.account.googleAccount.strID = ssoUserId;
            }
            // The request is sent without waiting here. This method does not handle the reply.
            PBNetworkWrapper.SendData(msg, false);
        }
    }
}
