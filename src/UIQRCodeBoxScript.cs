/*
 * Runs the follow search box. It shows the local player's sex icon and name, and switches between
 * three left widgets that act as states: search input, found player and player not found. A search
 * sends a query by UUID. The answer arrives as the player-info refresh event, which fills the
 * found-player widget or shows the not-found one. A follow click sends the inverse of the cached
 * isFocus. The focus refresh event then re-queries the shown player so that the button catches up.
 */
using UnityEngine;

public class UIQRCodeBoxScript : MonoBehaviour {

    public Animator animator;

    // state1
    public UITextureInfo mQRCodeTexture; 
	
	//state2
	public UISprite  mSpriteSex;
	public UILabel  mLabelName;

    // state4
    public UIInput mInputAccount;
    
    public UILabel mLabelAccount1;
    public UILabel mLabelAccount2;

    public UIHeadPortrait mHeadPortrait;
    public UILabel mLeftLabelName;
    public UISprite mLeftSpriteSex;
    public UILabel mLabelAge;

    public UISprite mSpriteFocusBtn;
    public UILabel mLabelFocus;


    public GameObject mLeftWidget1;
    public GameObject mLeftWidget2;
    public GameObject mLeftWidget3;

	/// <summary>
	/// state1 shows mLeftWidget1 (search), state2 shows mLeftWidget2 (found player), and state3
	/// shows mLeftWidget3 (not found).
	/// </summary>
	enum enState
    {
        enState_state1 = 0,
        enState_state2 = 1,
        enState_state3 = 2,
    }
    private enState enType = enState.enState_state1;

    /// <summary>
    /// Holds the follow state of the last player found by a successful query. OnFocusClick sends
    /// its inverse.
    /// </summary>
    private bool isFocus;

    void Start()
    {
        // Subscriptions are made in Start rather than in Open, so they exist from the first frame
        // after the box is created until OnDestroy.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
    }

	void OnDestroy()
    {
        // Unsubscribes only if a manager instance still exists, without creating one.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate()!=null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        }
	        
		animator = null;
        
        mQRCodeTexture = null;
	
        mSpriteSex = null;
        mLabelName = null;
        
        mInputAccount = null;
        mLabelAccount1 = null;
        mLabelAccount2 = null;

        mHeadPortrait = null;
        mLeftLabelName = null;
        mLeftSpriteSex = null;
        mLabelAge = null;

        mLeftWidget1 = null;
        mLeftWidget2 = null;
        mLeftWidget3 = null;

        mSpriteFocusBtn = null;
        mLabelFocus = null;
    }

    public void Open()
    {
        SetDisplay();

        if (animator != null)
        {
            animator.Play("OpenWindow", -1);
        }
    }

	public void SetDisplay()
	{
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("Actor is null");
        }

		// These icons and the name belong to the local player, read from the actor's PlayInfoData.
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
		}

		if(playInfoData.mSex)
		{
			mSpriteSex.spriteName = "ico_nan";
		}
		else
		{
			mSpriteSex.spriteName = "ico_nv";
		}
		
		mLabelName.text = playInfoData.mName;

        // The left widgets are reset only while in state1, so reopening after a search keeps the
        // found or not-found widget.
        if (enType == enState.enState_state1)
        {
            mLeftWidget1.SetActive(true);
            mLeftWidget2.SetActive(false);
            mLeftWidget3.SetActive(false);
        }
    }

    /// <summary>
    /// 关注界面搜索按键
    /// </summary>
    public void OnSearchPlayerByUUIDClick()
    {
        string uuidStr = mInputAccount.value;
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
            return;
        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
        if (playerSystem == null)
            return;

        // A search for one's own UUID shows a tip and sends no query.
        if (actor.GetPlayInfoData().mUUID == uuidStr)
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NO_FOCUS_ON_SELF), null, 3);
        }
        else
        {
            // The reply comes back through HandlePlayerInfoRefreshEvent.
            playerSystem.SendQueryPlayerInfoRequest(uuidStr);
        }
        
    }

    /// <summary>
    /// 回到搜索界面
    /// </summary>
    public void OnBackSearchClick()
    {
        // Only the state and the widgets are reset. The input and the found-player labels keep
        // their values.
        enType = enState.enState_state1;

        mLeftWidget1.SetActive(true);
        mLeftWidget2.SetActive(false);
        mLeftWidget3.SetActive(false);
    }

    public void OnCloseClick()
    {
        UIQRCodeBoxScriptSgl.PopHidden();
    }

    /// <summary>
    /// 扫描二维码按键
    /// </summary>
    public void OnQRScanClick()
    {
        LMMonoSignleton<UIQRScanSgl>.GetInstance().Open();
    }

    public void OnFocusClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }

        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
        if (playerSystem == null)
        {
            return;
        }

        // Toggles follow for the UUID in the input box. For example, isFocus true sends false,
        // which is an unfollow. isFocus is updated only by the next successful query, not here.
        playerSystem.SendFollowRequest(mInputAccount.value, !isFocus);

    }

    void HandleFocusRefreshEvent(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }

        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
        if (playerSystem == null)
        {
            Debug.Log("playerSys is null");
        }

        // Re-queries only while the found-player widget is active, so a follow change refreshes
        // its button through HandlePlayerInfoRefreshEvent. In the other states this event is
        // ignored.
        if (mLeftWidget2.activeSelf == true)
        {
            playerSystem.SendQueryPlayerInfoRequest(mInputAccount.value);
        }
       
    }

    /// <summary>
    /// 收到玩家信息后数据刷新
    /// </summary>
    void HandlePlayerInfoRefreshEvent(int iEventID, object args)
    {
        // Guards against being called for another event ID.
        if (iEventID != (int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH)
        {
            return;
        }

        //收到刷新Event
        EventArgs_PlayerInfoRefreshInfo info = (EventArgs_PlayerInfoRefreshInfo)args;
        if (info.mPlayerInfo == null)
        {
            return;
        }

        // The input is overwritten with the UUID from the reply, so later follow requests and
        // re-queries use that UUID.
        mInputAccount.value = info.mPlayerInfo.mUUID;
        // 查询成功时使用状态2
        if (info.isSuccess == 0)
        {
            mLabelAccount1.text = mInputAccount.value;
            mHeadPortrait.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(info.mPlayerInfo.mPortraitID));
            mLeftLabelName.text = info.mPlayerInfo.mName;
            if (info.mPlayerInfo.mSex)
            {
                mLeftSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mLeftSpriteSex.spriteName = "ico_nv";
            }
            mLabelAge.text = info.mPlayerInfo.mAge.ToString();

            
            if (info.mPlayerInfo.mIsFocus)
            {
                mSpriteFocusBtn.spriteName = "anniu_5";

                mLabelFocus.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_FOCUSBTNDES);
            }
            else
            {
                mSpriteFocusBtn.spriteName = "anniu_1";

                mLabelFocus.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NEEDFOCUSBTNDES);
            }

            isFocus = info.mPlayerInfo.mIsFocus;

            enType = enState.enState_state2;
            
            mLeftWidget1.SetActive(false);
            mLeftWidget2.SetActive(true);
            mLeftWidget3.SetActive(false);
        }
        // 查询失败时使用状态3
        else
        {
            // The not-found widget shows the UUID taken from the reply.
            mLabelAccount2.text = mInputAccount.value;
            enType = enState.enState_state3;
            
            mLeftWidget1.SetActive(false);
            mLeftWidget2.SetActive(false);
            mLeftWidget3.SetActive(true);
        }
    }
}
