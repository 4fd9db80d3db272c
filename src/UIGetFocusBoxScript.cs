/*
 * Shows another player's portrait, name, rank, team rank and a follow button inside the focus box.
 * Open subscribes to the player-info refresh event and fills the view from the given data. Each
 * refresh event repaints the view through SetDisPlay, so the follow state changes on screen only
 * after such an event arrives. A follow request is sent directly, while an unfollow first asks for
 * confirmation in a yes/no message box whose answer comes back to HandleCancelFocus.
 */
using UnityEngine;

public class UIGetFocusBoxScript : MonoBehaviour {

    public Animator animator;
    public UIHeadPortrait mHeadPortrait;
    public UILabel mLabelPlayerName;

    public UISprite mSpriteSegment;
    public UISprite mSpriteTeamSegment;
    public UILabel mLabelSegment;         //段位
    public UILabel mLabelTeamSegment;     //队伍段位

    public UISprite mSpriteFocusBtn;
    public UILabel mLabelFocus;

    /// <summary>
    /// Holds the last data passed to SetDisPlay. OnFocusClick and HandleCancelFocus read its UUID
    /// and follow flag, so both need a display to have happened first.
    /// </summary>
    private PlayInfoData mData;

    public void Open(PlayInfoData playInfoData)
    {
        // This subscription is made on every Open, and OnDestroy removes it.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);

        SetDisPlay(playInfoData);

        if(animator!=null)
            animator.Play("OpenWindow", -1);
    }

    public void SetDisPlay(PlayInfoData data)
    {
        // Null data keeps whatever was shown before, including mData.
        if (data == null)
            return;
      
       mData = data;

       mHeadPortrait.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.mPortraitID));

       mLabelPlayerName.text = data.mName;
       //segment
        FenbeNex.SegmentItem Segmentitem=LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.mSegmentID);

        // A rank ID with no matching item leaves the rank label and icon from the previous
        // display.
        if (Segmentitem != null)
        {
            mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)Segmentitem.mName);
            mSpriteSegment.spriteName = Segmentitem.mSegmentIcon;
        }

        //teamsegment
        FenbeNex.TeamSegmentItem TeamSegmentitem=LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.mTeamSegmentID);

        if(TeamSegmentitem!=null)
        {
            // The team rank text is the rank name and its description joined by a space.
            mLabelTeamSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)TeamSegmentitem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)TeamSegmentitem.mNameDes);
            mSpriteTeamSegment.spriteName = TeamSegmentitem.mSegmentIcon;
        }

        //关注按钮切换
        if (data.mIsFocus)
        {
            mSpriteFocusBtn.spriteName = "anniu_5";

            mLabelFocus.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_FOCUSBTNDES);
        }
        else
        {
            mSpriteFocusBtn.spriteName = "anniu_1";

            mLabelFocus.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NEEDFOCUSBTNDES);
        }
    }

    public void OnFocusClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }

        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
        if (playerSystem == null)
        {
            Debug.Log("playerSystem is null");
        }

        // The method returns only when TankSystem is missing. The request itself goes through
        // PlayerSystem.
        TankSystem tankSys = actor.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSys is null!");
            return;
        }

        //关注按钮切换

        if(mData.mIsFocus==false)
        {
            // If the player is not followed yet, a follow request is sent at once (!false is
            // true). The button changes once the refresh event brings new data.
            playerSystem.SendFollowRequest(mData.mUUID, !mData.mIsFocus);
        }
        else
        {
            MessageBoxData boxData = new MessageBoxData();

            boxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
            boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
            boxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCELFOCUSDES);
            boxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            boxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_RIGHTBTNDES);

            // If the player is already followed, the unfollow waits for confirmation. The message
            // box calls HandleCancelFocus with the button that was clicked.
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(boxData, HandleCancelFocus, enMessageGetMoreType.enType_Diamond);
        }
       
    }

    public void HandleCancelFocus(enClickType type)
    {
        // Only YES sends the unfollow, and any answer closes the message box below.
        if(type==enClickType.enType_YES)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
            }

            PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
            if (playerSystem == null)
            {
                Debug.Log("playerSystem is null");
            }

            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys == null)
            {
                Debug.Log("tankSys is null!");
                return;
            }

            playerSystem.SendFollowRequest(mData.mUUID, false); //只需要取消关注
        }

        UIMessageBoxSgl.PopHidden();
    }

    /// <summary>
    /// 取关&取消关注事件事件
    /// </summary>
    void HandleFocusRefreshEvent(int iEventID, object args)
    {
        // args must be an EventArgs_PlayerInfoRefreshInfo for this cast to succeed. An event
        // without player info is ignored.
        EventArgs_PlayerInfoRefreshInfo info = (EventArgs_PlayerInfoRefreshInfo)args;
        if (info.mPlayerInfo == null)
        {
            return;
        }

        SetDisPlay(info.mPlayerInfo);
    }

    public void OnCloseClick()
    {
        // Closes through the singleton, which pops the UI stack entry before destroying the box.
        UIGetFocusBoxSgl.PopHidden();
    }

    void OnDestroy()
    {
        // The manager is looked up without creating it, so teardown unsubscribes only when a
        // manager exists.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate()!=null)
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);

        animator=null;
        mHeadPortrait=null;
        mLabelPlayerName=null;

        mSpriteSegment=null;
        mSpriteTeamSegment=null;
        mLabelSegment=null;         //段位
        mLabelTeamSegment=null;     //队伍段位

        mSpriteFocusBtn=null;
        mLabelFocus=null;

         mData=null;
    }
}
