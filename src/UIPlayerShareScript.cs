/*
 * Share screen. Open fills the localized labels, builds the player's share link and starts polling
 * for share-reward assets every five seconds. It also listens for the query-assets event that
 * fills the today and total values. The edit button opens the share-message box seeded with the
 * current text, and its YES reply replaces that text. OnDestroy stops the polling and the
 * subscription.
 */
using UnityEngine;

public class UIPlayerShareScript : MonoBehaviour
{
    public UILabel mLabelSelectTap;
    public UILabel mLabelTitle;
    public UILabel mLabelSpecificRules;
    public UILabel mLabelSpecificRulesDes;
    public UILabel mLabelMyLinksDes;
    public UILabel mLabelMyLinks;
    public UILabel mTodayGetDes;
    public UILabel mTodayGet;
    public UILabel mTatolGetDes;
    public UILabel mTatolGet;
    public UILabel mEditContext;
    public UILabel mShareContext;
    public UITextureInfo mTextureInfo;
    private string mStrEditContext = string.Empty;     //可编辑的分享内容
    string mStrShareLink;       //分享链接
    public void Open()
    {
        mTextureInfo.SetDisplay("bj_1", false);
        mStrEditContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DEFAULTSHAREDES);
        // Fires SendAssetsQurey at once and then every 5 seconds until CancelInvoke in OnDestroy;
        // the method is found by name, so renaming it stops the polling.
        InvokeRepeating("SendAssetsQurey", 0.0f, 5.0f);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
        SetDisPlay();
    }

    public void SetDisPlay()
    {
        mLabelSelectTap.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_TAPDES);
        mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_TITLEDES);
        mLabelSpecificRules.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_RULE);
        mLabelSpecificRulesDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_RULEDES);
        mLabelMyLinksDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_MYLINKS);
        mTodayGetDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_TODAYGET);
        mTatolGetDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_TATOLGET);
        mEditContext.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_EDITCONTEXT);
        mShareContext.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_IMMEDIATELYSHARE);
        // Labels are set before these checks, so with no actor or play data the screen still shows
        // its text but no link.
        Actor mOwnPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mOwnPlayer == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayInfoData data = mOwnPlayer.GetPlayInfoData();
        if (data == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }
        string shareUrl = LMMonoSignleton<LoginManager>.GetInstance().GetShareUrl();
        // shareUrl is used as a format string: {0} receives the UUID and {1} the name, shown raw
        // in the label and URI-escaped in mStrShareLink. With no share URL both keep their earlier
        // values.
        if (shareUrl != null && shareUrl.Length > 0)
        {
            mLabelMyLinks.text = string.Format(shareUrl, data.mUUID, data.mName);
            mStrShareLink = string.Format(shareUrl, System.Uri.EscapeUriString(data.mUUID), System.Uri.EscapeUriString(data.mName));
        }
    }

    public void SendAssetsQurey()
    {
        // Returns quietly when there is no actor or no TankSystem, so a poll tick with no player
        // sends nothing.
        Actor mOwnPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mOwnPlayer == null)
        {
            return;
        }
        TankSystem mTankSystem = mOwnPlayer.GetSubSystem<TankSystem>();
        if (mTankSystem == null)
        {
            return;
        }
        mTankSystem.SendQueryAssetsRequest();
    }

    //关闭界面
    public void OnCloseEvent()
    {
        UIPlayerShareSgl.PopHidden();
    }

    //编辑按钮
    public void OnEditBtn()
    {
        LMMonoSignleton<UIShareMessageSgl>.GetInstance().Open(HandleShareMessageEvent, mStrEditContext);
    }


    //分享按钮
    public void OnPlayerShareBtn()
    {
    }

    public void SendDayTaskShare()
    {
        GSProto.CSMessage Msg = new GSProto.CSMessage();
        Msg.iCmd = 11134;
        PBNetworkWrapper.SendData(Msg, false);
    }

    public void HandleShareMessageEvent(enClickType enType, string strInput)
    {
        // On YES the text is stored in mStrEditContext and a warning tip shows for 3 seconds;
        // other click types keep the old text, and the message box is popped in both cases.
        if (enType == enClickType.enType_YES)
        {
            mStrEditContext = strInput;
            string des = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_NOSAVETIP);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(des, null, 3.0f, TipsType.Warn);
        }
        UIShareMessageSgl.PopHidden();
    }

    void HandleQueryAssetsEvent(int iEventID, System.Object args)
    {
        // The cast throws if args is some other type. A null data leaves both labels as they are,
        // while a reply without shareAwardKeke shows 0 for today and total.
        EventArgs_QueryAssetsInfo acceptArgs = (EventArgs_QueryAssetsInfo)args;
        if (acceptArgs.data != null)
        {
            if (acceptArgs.data.assets.shareAwardKeke != null)
            {
                mTodayGet.text = acceptArgs.data.assets.shareAwardKeke.iDayGetVal.ToString();
                mTatolGet.text = acceptArgs.data.assets.shareAwardKeke.iHisGetVal.ToString();
            }
            else
            {
                mTodayGet.text = "0";
                mTatolGet.text = "0";
            }
        }
    }

    public void OnDestroy()
    {
        // Stopping the repeating invoke and unsubscribing keep the destroyed screen from sending
        // requests or receiving events; the manager is checked because it may already be gone
        // during teardown.
        CancelInvoke();
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
        }
        mLabelSelectTap = null;
        mLabelTitle = null;
        mLabelSpecificRules = null;
        mLabelSpecificRulesDes = null;
        mLabelMyLinksDes = null;
        mLabelMyLinks = null;
        mTodayGetDes = null;
        mTodayGet = null;
        mTatolGetDes = null;
        mTatolGet = null;
        mEditContext = null;
        mShareContext = null;
        mTextureInfo = null;
    }
}
