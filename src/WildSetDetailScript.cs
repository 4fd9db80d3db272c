/*
 * Settings detail panel with three tabs: announcements, a live group and live info. Each tab's
 * click handler records the tab, highlights its background and toggles the matching boards. Open
 * subscribes to the mail red-point event, requests red-point status, and sets the news red point
 * by comparing a stored MD5 of the news JSON with the current one. It then opens the announcements
 * tab. Viewing news or live info stores the new MD5 in PlayerPrefs, clears that red point and
 * sends an update command. OnDestroy unsubscribes.
 */
using System;
using UnityEngine;
using GSProto;

public class WildSetDetailScript : MonoBehaviour
{
    #region  变量
    
    #region  标签控件
    //标签背板
    public UISprite[] mSpriteTabBgs;

    //标签信息
    public UILabel[] mLabelTabDes;

    //公告板子
    public UIInfo mNew;

    //反馈板子
    public UIEvaluate mFeedBack;

    //直播板子传控件
    public GameObject mLiveObj;
    public  WildLiveScript mLive;        

    #endregion
    #region  红点
    //邮件
    public GameObject mMailRedObj;

    //公告
    public GameObject mNewRedObj;

    //直播
    public GameObject mLiveRedObj;
    #endregion

    #endregion
    #region 枚举
    /// <summary>
    /// The member order does not follow the handler names: OnTap2Click selects Tap3 and OnTap3Click
    /// selects Tap2.
    /// </summary>
    public enum enTypeWildSetDetailTap
    {
        enTypeWildSetDetailTap1,
        enTypeWildSetDetailTap2,
        enTypeWildSetDetailTap3,
    };

    private enTypeWildSetDetailTap mEnType;
    #endregion

    public void Open()
    {
        // Unsubscribing first keeps a repeated Open from registering the handler twice.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null)
        {
            PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();
            if (playerSystem != null)
            {
                playerSystem.SendRedNoticeRequest();
            }
        }

        //判断是否更新公告
        string newsMd5 = PlayerPrefs.GetString("NewsJsonMD5", string.Empty);
        string liveMd5 = PlayerPrefs.GetString("LiveInfoMD5", string.Empty);
        string newsJosnMd5 = GameTool.CalcStringMd5(LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn);
        string liveJosnMd5 = GameTool.CalcStringMd5(LMMonoSignleton<LoginManager>.GetInstance().mLiveInfoJosn);
        // The news red point shows whenever the stored hash differs from the hash of the current
        // news text, so changed news stays marked until it is viewed.
        mNewRedObj.SetActive(!newsMd5.Equals(newsJosnMd5));
        
        OnTap1Click();
    }
    void SetTapButton()
    {
         // Hides all three backgrounds before lighting one; indexes 0 to 2 must exist in the
         // array.
         mSpriteTabBgs[0].gameObject.SetActive(false);
         mSpriteTabBgs[1].gameObject.SetActive(false);
         mSpriteTabBgs[2].gameObject.SetActive(false);
        if(mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap1)
        {
            mSpriteTabBgs[0].gameObject.SetActive(true);
        }
        else if(mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap2)
        {
            // Tap2 lights background 2, and Tap3 lights background 1.
            mSpriteTabBgs[2].gameObject.SetActive(true);
        }
        else if (mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap3)
        { 
            mSpriteTabBgs[1].gameObject.SetActive(true); 
        }
    }
    //公告
    public void OnTap1Click()
    {
       mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap1;
       SetTapButton();
       mNew.gameObject.SetActive(true);
       mFeedBack.gameObject.SetActive(false);
       mLiveObj.SetActive( false);
       mLive.gameObject.SetActive(false);
       SetAnnouncement();
    }
    //直播
    public void OnTap2Click()
    {
        mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap3;
        SetTapButton(); 
        mNew.gameObject.SetActive(false);
        mFeedBack.gameObject.SetActive(false);
        mLiveObj.SetActive (true);
        mLive.gameObject.SetActive (false);
    }
    //直播信息
    public void OnTap3Click()
    {
        // Does nothing if this tab is already selected, so SetLive and its network send run only
        // when switching to the tab.
        if (mEnType != enTypeWildSetDetailTap.enTypeWildSetDetailTap2)
        {
            mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap2;
            SetTapButton();
            mNew.gameObject.SetActive(false);
            mFeedBack.gameObject.SetActive(false);
            mLiveObj.SetActive(false);
            mLive.gameObject.SetActive(true); 
            SetLive();
        }
    }

    //公告设置
    public void SetAnnouncement()
    {
        mNew.SetDisplay(LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn);
        // Storing the hash here keeps the news red point off on later Opens until the news text
        // changes.
        PlayerPrefs.SetString("NewsJsonMD5", GameTool.CalcStringMd5(LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn));
        mNewRedObj.SetActive(false);
        PBNetworkWrapper.SendData(new CSMessage() { iCmd = (int)GAMECMD.CMD_UPDATE_NEWS_INFO }, false);
    }

    //直播设置
    public void SetLive()
    {
        mLive.SetDisplay(LMMonoSignleton<LoginManager>.GetInstance().mLiveInfoJosn);
        PlayerPrefs.SetString("LiveInfoMD5", GameTool.CalcStringMd5(LMMonoSignleton<LoginManager>.GetInstance().mLiveInfoJosn));
        mLiveRedObj.SetActive(false);
        PBNetworkWrapper.SendData(new CSMessage() { iCmd = (int)GAMECMD.CMD_UPDATE_NEWS_INFO }, false);
    }
    public void OnCloseClick()
    {
        WildSetDetailSgl.PopHidden();
    }
    private void HandleMailNoticeEvent(int iEventID, object args)
    {
        // The argument must be an EventArgs_Mail_RedNotice; its flag directly sets the mail red
        // point.
        EventArgs_Mail_RedNotice parms = (EventArgs_Mail_RedNotice)args;
        //型参为T 则为有邮件 为F则无邮件
        mMailRedObj.SetActive(parms.b);
    }

    void OnDestroy()
    {
        // Unsubscribes only if the event manager instance exists.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        }
        for (int i = 0; i < mSpriteTabBgs.Length; i++)
        {
            mSpriteTabBgs[i] = null;
        }
        mSpriteTabBgs = null;
        for (int i = 0; i < mLabelTabDes.Length; i++)
        {
            mLabelTabDes[i] = null;
        }
        mLabelTabDes = null;

        mNew = null;     
        mFeedBack =  null;
        mLiveObj  = null;
        mLive     = null;     
        mMailRedObj = null;
        mNewRedObj = null;
        mLiveRedObj = null;
    }
}
