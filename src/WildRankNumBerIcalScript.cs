/*
 * Runs a ranking window for one activity. Open registers handlers, requests the ranking and plays
 * the open animation; the rank-update event then calls SetDisplay, which fills titles, reward
 * previews, the player's progress and the grid from the player system's cached rank data. When the
 * score reaches the event's goal, SetDisplay asks for the reward state, and that reply decides
 * whether the claim button shows. A claim through OnGetReward comes back as another event that
 * shows the rewards and refreshes assets, and OnDestroy removes the handlers Open added.
 */
using System;
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildRankNumBerIcalScript : MonoBehaviour
{
	public Animator mRoot;
	
	public UILabel mLabelTitle;
	
	public UILabel mLabelHelp;
	
	public UILabel mLabelMinRewardGet;
	
	public UILabel mLabelMaxRewardGet;
	
	public WildRewardItem mMinReward;
	
	public WildRewardItem mMaxReward;
	
	public LMGridScript mGrid;
	
	public UILabel mParticipateDes;
	
	public UILabel[] mLabelParticipateRewards;
	
	public UITextureInfo[] mTextureParticipateRewards;
	
	public GameObject[] mParticipateRewardObjs;
	
	public UIProgressBar mProgressBarParticipateValue;
	
	public UILabel mLabelParticipateValue;
	
	//	自己活动排名
	public UILabel mLabelMyScore;
	
	public UILabel mLabelRank;
	
	public GameObject mNoRankObj;
	
	public GameObject mProgressObj;
	
	public GameObject mButtonRewardObj;
	
	/// <summary>
	/// Rank data copied from PlayerSystem in SetDisplay; the grid callbacks index its szRankList,
	/// so they rely on SetDisplay having run first.
	/// </summary>
	private CMD_RANK_SC mData;
	
	private int mModelEventID;
	
	/// <summary>
	/// Sent with both reward requests and compared with iRankType in reward replies. It holds the
	/// event ID for hero-kill ranks and the rank type's integer value otherwise.
	/// </summary>
	private int RewardType;
	
	private RankType mRankType = RankType.enHeroKillCount;
	
	//	是否展示tween
	private bool IsListTween = true;
	
	public void Open(int iModelEventID, RankType rankType)
	{
		mModelEventID = iModelEventID;
		mRankType = rankType;
		//	注册事件
		GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
		GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
		
		GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RANKNUMBERICAL_REWARD, HandleRankRewardEvent);
		GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_RANKNUMBERICAL_REWARD, HandleRankRewardEvent);
		
		GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RECEIVE_RANKNUMBERICAL_REWARD, HandleReceiveRankRewardEvent);
		GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_RECEIVE_RANKNUMBERICAL_REWARD, HandleReceiveRankRewardEvent);
		
		if(mGrid != null)
		{
			// Removing before adding leaves exactly one HandleSetCell and one HandleCellClick
			// attached, even after repeated Open calls.
			mGrid.onSetCell -= HandleSetCell;
			mGrid.onSetCell += HandleSetCell;
			
			mGrid.onCellClick -= HandleCellClick;
			mGrid.onCellClick += HandleCellClick;
		}
		
		// With no actor or player system, no request is sent and nothing else in Open fills the
		// window.
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor != null)
		{
			PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
			if(playerSystem != null)
			{
				//	请求服务器拿打分数排名数据
				if(rankType == RankType.enHeroKillCount)
				{
					// Hero-kill ranks are requested per event, with the event ID as the extra
					// argument. Every other rank type sends 0 and keys its rewards by the rank
					// type itself.
					playerSystem.SendRankRequest(rankType, iModelEventID, RankStatPeriod.enRankStatPeriod_forever);
					RewardType = iModelEventID;
				}
				else
				{
					playerSystem.SendRankRequest(rankType, 0, RankStatPeriod.enRankStatPeriod_forever);
					RewardType = (int)rankType;
				}
			}
		}
		
		if(mRoot != null)
		{
			mRoot.Play("OpenWindow");
		}
	}

    /// <summary>
    /// 展示数据
    /// </summary>
	public void SetDisplay()
	{
		// Uses the actor and player system without null checks, so an actor must exist when the
		// rank update arrives.
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			
		PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
		mData = playerSystem.mRankListData;
		
		Model_EventItem modeEventItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetModelEventItemByID(mModelEventID);
		// An unknown event ID leaves all labels, rewards and the grid as they were.
		if(modeEventItem != null)
		{
			string title = string.Empty;			
			string help = string.Empty;
			string participateHelp = string.Empty;		
			// Type 1 events insert the localized name of the tank whose ID equals the event's mID
			// into the title and help, and the goal score into the participation hint. Other types
			// use the localized texts unchanged.
			if(modeEventItem.mType == 1)//坦克活动特殊处理
			{
				string titleString = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mName);
				string helpString = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mHelp);
				string tipHelpString = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mParticipateHelp);
				TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(modeEventItem.mID);
				string tankName = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItem.mNameLocID);
				title = string.Format(titleString, tankName);
				help = string.Format(helpString, tankName);	
				participateHelp = string.Format(tipHelpString, modeEventItem.mScoreValue);	
			}
			else
			{
				title = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mName);					
				help = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mHelp);			
				participateHelp = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mParticipateHelp);				
			}
			
			mLabelTitle.text = title;
				
			mLabelHelp.text = help;
			
			mParticipateDes.text = help + " " + participateHelp;
			
			//排名最低的奖励
			mLabelMinRewardGet.text = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mCondition1);
			//排名最高的奖励
			mLabelMaxRewardGet.text = LMMonoSignleton<LocManager>.GetInstance().GetText(modeEventItem.mCondition2);
			// Only the first award of each parsed list is shown; an empty list throws here.
			mMinReward.SetDisplay(LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(modeEventItem.mMinReward)[0]);
			mMaxReward.SetDisplay(LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(modeEventItem.mMaxReward)[0]);
			
			// The participation reward is read as '#'-separated triples of award type, item ID and
			// label text; for example, 'a#b#c' is one reward.
			string[] participateRewards = modeEventItem.mParticipateReward.Split('#');
			// Up to three fields show a single reward in slot 0 and hide the two-reward slots.
			// Fewer than three fields throws on index 2.
			if(participateRewards.Length <= 3)
			{
				mParticipateRewardObjs[0].SetActive(true);
				mParticipateRewardObjs[1].SetActive(false);
				mParticipateRewardObjs[2].SetActive(false);
				ItemItem item1 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(participateRewards[1]), (GSProto.enAwardType)int.Parse(participateRewards[0]));
				mTextureParticipateRewards[0].SetDisplay(item1.mSmallArtID, true);
				mLabelParticipateRewards[0].text = participateRewards[2];
			}
			else if(participateRewards.Length > 3 && participateRewards.Length <= 6)
			{
				// Four to six fields show two rewards in slots 1 and 2, with the second triple
				// read from fields 3 to 5, so all six must be present. More than six fields
				// changes none of the slots.
				mParticipateRewardObjs[0].SetActive(false);
				mParticipateRewardObjs[1].SetActive(true);
				mParticipateRewardObjs[2].SetActive(true);
				ItemItem item2 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(participateRewards[1]), (GSProto.enAwardType)int.Parse(participateRewards[0]));
				mTextureParticipateRewards[1].SetDisplay(item2.mSmallArtID, true);
				mLabelParticipateRewards[1].text = participateRewards[2];
				
				ItemItem item3 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(participateRewards[4]), (GSProto.enAwardType)int.Parse(participateRewards[3]));
				mTextureParticipateRewards[2].SetDisplay(item3.mSmallArtID, true);
				mLabelParticipateRewards[2].text = participateRewards[5];
			}
			
			//	活动排名分数/最高分数
			float sliderValue = playerSystem.GetActivityRankScore((RankType)mData.iRankType, mData.iHeroId)/(float)modeEventItem.mScoreValue;
			// Below the goal, progress shows and the claim button is hidden. At or above it,
			// progress is hidden and the reward state is requested; HandleRankRewardEvent then
			// sets the button.
			if(sliderValue < 1f)//未达到最高分数
			{
				mProgressObj.SetActive(true);
				mButtonRewardObj.SetActive(false);
			}
			else	//	达到最高分数
			{
				mProgressObj.SetActive(false);				
				playerSystem.SendRankRewardRequest(RewardType);
			}					
			mProgressBarParticipateValue.value = sliderValue;
			mLabelParticipateValue.text = playerSystem.GetActivityRankScore((RankType)mData.iRankType, mData.iHeroId) + "/" + modeEventItem.mScoreValue;
			mLabelMyScore.text = playerSystem.GetActivityRankScore((RankType)mData.iRankType, mData.iHeroId).ToString();
			// A rank of 0, or one beyond the list length, counts as unranked; rank 57 with 50
			// entries shows the out-of-rank text.
			if(mData.iSelfRank == 0 || mData.iSelfRank > mData.szRankList.Count)
			{
				mLabelRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_OUTRANK);
			}
			else
			{
				mLabelRank.text = mData.iSelfRank.ToString();
			}
			
			// An empty ranking shows the placeholder object instead of the grid.
			if(mData.szRankList.Count > 0)
			{
				mGrid.SetCount(mData.szRankList.Count);
				mNoRankObj.SetActive(false);
				mGrid.gameObject.SetActive(true);
			}
			else
			{
				mNoRankObj.SetActive(true);
				mGrid.gameObject.SetActive(false);
			}
		}
	}
	
	public void OnCloseClick()
	{
        // Closing goes through the singleton, so its UI stack entry is popped before the window is
        // destroyed.
        WildRankNumBerIcalSgl.PopHidden();
	}
	
	public void OnGetReward()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			
		PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
		
		// The outcome returns as the receive-reward event handled by HandleReceiveRankRewardEvent.
		playerSystem.SendGetRankRewardRequest(RewardType);
	}
	
    /// <summary>
    /// 刷新数据
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
	private void HandleRankRefreshEvent(int iEventID, object args)
	{
		SetDisplay();
	}
	
	private void HandleRankRewardEvent(int iEventID, object args)
	{
		EventArgs_RankNumberIcal_Reward data = (EventArgs_RankNumberIcal_Reward)args;
		
		// Replies for another RewardType are ignored. A result of 1 hides the claim button; any
		// other value shows it.
		if(data.data.iRankType == RewardType)
		{
			if(data.data.iResult == 1)
			{
				mButtonRewardObj.SetActive(false);
			}
			else
			{
				mButtonRewardObj.SetActive(true);
			}
		}
	}
	
	private void HandleReceiveRankRewardEvent(int iEventID, object args)
	{
		EventArgs_Receive_RankNumberIcal_Reward data = (EventArgs_Receive_RankNumberIcal_Reward)args;
		
		if(data.data.iRankType == RewardType)
		{
			// Only result 0 is acted on: the rewards popup opens, the button is hidden and owned
			// assets are queried again. Other results change nothing.
			if(data.data.iResult == 0)
			{
				//	领取奖励	
				LMMonoSignleton<UIRewardsShowSgl>.GetInstance().Open(data.data.szAwardList);
				mButtonRewardObj.SetActive(false);
				SendAssetsQurey();
			}
		}
	}

    /// <summary>
    /// Returns without sending when there is no actor or tank system.
    /// </summary>
    public void SendAssetsQurey()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
            return;
        TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
        if (tankSystem == null)
            return;
        tankSystem.SendQueryAssetsRequest();
    }
	
    /// <summary>
    /// 展示item
    /// </summary>
    /// <param name="cell"></param>
	private void HandleSetCell(LMBaseCellScript cell)
	{
		// Row-major index into szRankList, e.g. row 2, column 1 with 3 cached columns gives 7.
		int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
		// The direct cast throws for a cell of another type, so the null check only covers a null
		// cell.
		WildPlayerItemScript itemScript = (WildPlayerItemScript)cell;
		if(itemScript != null)
		{
			itemScript.SetDisPlay(mData.szRankList[index], true, PlayerRankingMode.ActivityMode);
		}
		// Each cell starts transparent and fades in over 0.1 s after a delay of index × 0.05 s, so
		// index 7 starts at 0.35 s. A missing UIWidget or TweenAlpha is added to the cell first.
		if(IsListTween)
		{
			UIWidget widget = cell.GetComponent<UIWidget>();
        	if (widget == null)
        	{
        	    widget = cell.gameObject.AddComponent<UIWidget>();
        	}
			widget.alpha = 0;
			
			TweenAlpha tweenAlpha = cell.GetComponent<TweenAlpha>();
			
			if (tweenAlpha == null)
			{
			    tweenAlpha = cell.gameObject.AddComponent<TweenAlpha>();
			}
			tweenAlpha.from = 0f;
			tweenAlpha.to = 1f;
			tweenAlpha.duration = 0.1f;
			tweenAlpha.delay = index * 0.05f;
			
			tweenAlpha.PlayForward();
		}
		
		// After the last entry is set the fade is turned off. IsListTween is private and only ever
		// set to false, so later refreshes and recycled cells appear without fading for the rest
		// of this component's life.
		if(index == mData.szRankList.Count - 1)
		{
			IsListTween = false;
		}
	}
	
	private void HandleCellClick(int row, int col, GameObject obj)
	{
		// Same row-major index as HandleSetCell. The actor window opens for that entry's UUID only
		// when the clicked object has a WildPlayerItemScript.
		int index = row * mGrid.mCacheCol + col;
		//	展示item里玩家的信息
		WildPlayerItemScript script = obj.GetComponent<WildPlayerItemScript>();
		if(script != null)
		{
			LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.szRankList[index].strUUID);
		}
	}
	
	void OnDestroy()
	{
		// The manager is fetched without creating it; when it no longer exists, unsubscribing is
		// skipped.
		if(GlobalEventManager.GetInstanceWithoutCreate() != null)
		{
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RANKNUMBERICAL_REWARD, HandleRankRewardEvent);
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RECEIVE_RANKNUMBERICAL_REWARD, HandleReceiveRankRewardEvent);
		}
		
		mLabelTitle = null;
		mLabelHelp = null;
		mLabelMinRewardGet = null;
		mLabelMaxRewardGet = null;
		mMinReward = null;
		mMaxReward = null;
		
		// Detaches the grid callbacks added in Open before the reference is dropped.
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onCellClick -= HandleCellClick;
		mGrid = null;
		mParticipateDes = null;
		for(int i = 0; i < mLabelParticipateRewards.Length; i++)
		{
			mLabelParticipateRewards[i] = null;
		}
		mLabelParticipateRewards = null;
		for(int i = 0; i < mTextureParticipateRewards.Length; i++)
		{
			mTextureParticipateRewards[i] = null;
		}
		mTextureParticipateRewards = null;
		for(int i = 0; i < mParticipateRewardObjs.Length; i++)
		{
			mParticipateRewardObjs[i] = null;
		}
		mParticipateRewardObjs = null;
		mProgressBarParticipateValue = null;
		mLabelParticipateValue = null;
		
		mLabelMyScore = null;
		mLabelRank = null;
		mRoot = null;
		mData = null;
		mNoRankObj = null;
		mButtonRewardObj = null;
		mProgressObj = null;
	}
}
