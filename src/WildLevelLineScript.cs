/*
 * Drives the level-line achievement list. Open hides the grid and asks for the player's level-line
 * achievements. The refresh event merges the returned records into the full configured list,
 * remembers the last milestone the player has reached and sizes the grid. The grid then calls
 * HandleSetCell for each cell, and calls SetPosition when it is done to scroll to that milestone
 * and, during the guide, point at its reward. A receive event finds the claimed cell, clears the
 * guide, requests red-dot state again and plays that cell's claim animation.
 */
using UnityEngine;
using FenbeNex;
using GSProto;
using System.Collections.Generic;

public class WildLevelLineScript : MonoBehaviour {

	public LMGridScript mGrid;
	public UIScrollView view;

	public GameObject mGuideArrowObj;

	public Transform mGuideClickObj;

	/// <summary>
	/// Index of the last configured milestone whose maximum progress the player's level reaches; it
	/// drives the scroll target and the guide.
	/// </summary>
	private int mPlayerLevelIndex = 0;


	private bool IsListTween = true;
	private List<GSProto.AchievementItem> mAchievementList = new List<GSProto.AchievementItem>();

	/// <summary>
	/// These subscriptions are removed in OnDestroy.
	/// </summary>
	void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT,HandlePlayerRefreshAchievementEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED,HandleAchievementRedEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE,HandleAchievementReceiveEvent);
		mGrid.onSetCell += HandleSetCell;
		mGrid.onSetCellFinish += SetPosition;

	}

	public void Open()
	{
		// The grid stays hidden until the refresh event fills it.
		mGrid.gameObject.SetActive(false);

		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			Debug.Log("actor is null!");
			return ;
		}
		PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
		if(playerSystem == null)
		{
			Debug.Log("PlayerSys is null!");
			return ;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		playerSystem.SendQueryAchievementRequest(playInfoData.mUUID,enAchievementItemType.enAchievementItemType_LevelLine);
	}

	public void OnCloseClick()
	{
		WildLevelLineSgl.PopHidden();
	}

	private void HandlePlayerRefreshAchievementEvent(int iEventID,object args)
	{
		EventArgs_PlayerAchievemnetQueue ctx = (EventArgs_PlayerAchievemnetQueue)args;
		if(ctx.data != null)
		{
			mAchievementList.Clear();
			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if(actor == null)
			{
				return ;
			}

			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if(playInfoData == null)
			{
				return ;
			}

			int level = 1;
			if(playInfoData.mPlayerLevel > level)
			{
				level = playInfoData.mPlayerLevel;
			}

			List<FenbeNex.AchievementItem> achievementItemList = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItemByType((int)enAchievementItemType.enAchievementItemType_LevelLine);

			List<GSProto.AchievementItem> tmpList = new List<GSProto.AchievementItem>();
			tmpList.Clear();
			//整合数据
			for(int i = 0 ; i < achievementItemList.Count; ++i)
			{
				// Each configured milestone starts as an unclaimed default, and a returned record
				// with the same ID replaces it, so the list keeps the config order and length.
				GSProto.AchievementItem achievementItem = new GSProto.AchievementItem();
				achievementItem.iAchievementID = achievementItemList[i].mAchievementID;
				achievementItem.bGetReward = false;
				

				for(int j = 0; j < ctx.data.szAchievementList.Count ; ++j)
				{
					if(achievementItem.iAchievementID == ctx.data.szAchievementList[j].iAchievementID)
					{
						achievementItem = ctx.data.szAchievementList[j];

					}
				}
				// Overwritten on every match, so it ends at the last milestone reached; with
				// maximum progress 5, 10 and 15 at level 12 it gives index 1. If no milestone is
				// reached, it keeps its earlier value.
				if(level >= achievementItemList[i].mMaxProgress)
				{
					mPlayerLevelIndex = i;
				}
				tmpList.Add(achievementItem);
			}
			mAchievementList.AddRange(tmpList);
			mGrid.gameObject.SetActive(true);
			mGrid.SetCount(mAchievementList.Count);
		}

	}


	/// <summary>
	/// Runs after the grid has filled its cells.
	/// </summary>
	private void SetPosition()
	{
		if(view != null)
		{
			SpringPanel panel = view.gameObject.AddComponent<SpringPanel>();
			float scrollViewWidth = panel.gameObject.GetComponent<UIPanel>().GetViewSize().x;

			int itemWidth = mGrid.mCell.GetComponent<WildLevelLineItemScript>().mWidth;


			// Aims so the milestone before the player's one leads, then clamps the target between
			// 0 and the player's own milestone. With item width 200 and index 3 the target is
			// -448, inside [-648, 0]; index 0 gives 152, which is clamped to 0.
			float moveWidth = -48 -(mPlayerLevelIndex - 1) * itemWidth ;

			int max = 0;
			int min = -48-mPlayerLevelIndex * itemWidth;
			moveWidth = Mathf.Max(Mathf.Min(moveWidth,max),min);

			panel.target.x = moveWidth;
			panel.target.y = -746f;
			panel.strength = 5f;

		}


		// During the level-line guide, the arrow moves onto the reached milestone's reward and is
		// reparented to that cell so it scrolls with it, but only if the reward is finished and
		// unclaimed; otherwise the guide is removed.
		if(LMMonoSignleton<GuideManager>.GetInstance().IsGuide( enGuide.GuideLevelLine))
		{
			Transform clickArrowObj = mGuideArrowObj.transform.Find("SpriteClick");
			if(clickArrowObj != null)
			{
				LMBaseCellScript cell = mGrid.GetData((int)mPlayerLevelIndex);
				if(cell != null)
				{
					WildLevelLineItemScript itemScript = cell as WildLevelLineItemScript;
					if(itemScript != null && itemScript.GetFinishState() && !mAchievementList[mPlayerLevelIndex].bGetReward)
					{
						mGuideArrowObj.SetActive(true);
						mGuideClickObj = clickArrowObj;
						clickArrowObj.transform.position = itemScript.mTextureItem3.transform.position;
						clickArrowObj.transform.parent = itemScript.transform;
					}
					else
					{
						LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideLevelLine);
					}
				}
			}
		}
	}

	private void HandleAchievementRedEvent(int iEventID,object args)
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			Debug.Log("actor is null");
			return ;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return ;
		}
	}
	private void HandleAchievementReceiveEvent(int iEventID,object args)
	{
		Debug.Log("HandleAchievementReceiveEvent");
		EventArgs_AchievementeReceive ctx = (EventArgs_AchievementeReceive)args;
		if(ctx.data != null)
		{
			// Searches only the cells the grid currently holds, because only those can animate.
			List<LMBaseCellScript> cellList = mGrid.GetListData();
			Debug.Log("ctx.data.iAchievementID" + ctx.data.iAchievementID);
			for(int i = 0; i < cellList.Count; ++i)
			{
				WildLevelLineItemScript itemScript = cellList[i] as WildLevelLineItemScript;
				if(itemScript != null)
				{
					if(itemScript.GetAchievementItem().iAchievementID == ctx.data.iAchievementID)
					{
						if(LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideLevelLine))
						{
							LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideLevelLine);
						}

						mGuideArrowObj.SetActive(false);
						if(mGuideClickObj != null)
						{
							mGuideClickObj.gameObject.SetActive(false);
						}
						//请求刷新RED
						SendRedInfo();

						itemScript.PlayAnimation();
					}
				}
			}

		}
	}

	private void SendRedInfo()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		int type = (int)enAchievementItemType.enAchievementItemType_LevelLine;//2
		if(actor != null)
		{
			PlayerSystem data = actor.GetSubSystem<PlayerSystem>();
			if(data != null)
			{
				data.SendAchievementRedRequest(type);
			}
		}
	}


	private void SendAchievementQuery()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			Debug.Log("actor is null!");
			return ;
		}
		PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
		if(playerSystem == null)
		{
			Debug.Log("PlayerSys is null!");
			return ;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		playerSystem.SendQueryAchievementRequest(playInfoData.mUUID,enAchievementItemType.enAchievementItemType_LevelLine);
		int type = (int)enAchievementItemType.enAchievementItemType_LevelLine;//2
		playerSystem.SendAchievementRedRequest(type);
	}

	/// <summary>
	/// Gives each cell the previous milestone's maximum progress as its bar start, or 1 for the
	/// first, so each bar spans only the levels between two milestones.
	/// </summary>
	void HandleSetCell(LMBaseCellScript cell)
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			Debug.Log("actor is null!");
			return ;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;

		WildLevelLineItemScript item = cell.GetComponent<WildLevelLineItemScript>();
		item.gameObject.name = iIndex.ToString();
		if(item != null)
		{
			int i = iIndex;
			int level = 1;
			if(i > 0)
			{
				FenbeNex.AchievementItem achievementItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(mAchievementList[i - 1].iAchievementID);
				level = achievementItem.mMaxProgress;
			}
			item.SetDisPlay(mAchievementList[i],playInfoData.mUUID,i,level);
		}
	}

	/// <summary>
	/// Global handlers are removed only if the event manager still exists, so teardown does not
	/// create a new one.
	/// </summary>
	private void OnDestroy()
	{
		CancelInvoke();
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onSetCellFinish -= SetPosition;
		mGrid = null;
		mAchievementList.Clear();
		mAchievementList = null;
		if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT,HandlePlayerRefreshAchievementEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED,HandleAchievementRedEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE,HandleAchievementReceiveEvent);
		}
	}
}
