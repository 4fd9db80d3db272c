/*
 * Drives the daily-task window: it shows the activity score, four reward chests and a list of task
 * items, and a second tab for redeeming a CD key. Open receives the server reply, sorts and stores
 * it, loads chest definitions from DailyTaskFactory, builds the UI and selects the task tab. Later
 * replies come back through RefreshUI, which rebuilds the whole view from the stored mData. Chest
 * clicks either send a claim message or show a reward preview, depending on the current score. The
 * score-request event re-requests data after a short delay, and the CD-key-finished event shows
 * the rewards that were granted.
 */
using System;
using System.Collections.Generic;
using GSProto;
using UnityEngine;

public class UIDayTaskScript : MonoBehaviour
{
	public UIProperty mTopMoney;
	public UITextureInfo mBg;
	public UILabel mHyd;
	public UISlider mSlider;
	public UIPanel mPanel;
	public GameObject mDayTaskItemPfb;

	/// <summary>
	/// mChests, mChestValues, mSliderPoint and mChestLights are indexed together by chest slot, and
	/// mChestDataList must have at least as many entries as mChests.
	/// </summary>
	public UIButton[] mChests;
	public UILabel[] mChestValues;
	public UISprite[] mSliderPoint;
	public UISprite[] mChestLights;
	private List<FenbeNex.VitalityRewardItem> mChestDataList;
	/// <summary>
	/// Closed-chest sprite for each slot, in the same order as mChests; a claimed chest uses
	/// "fl_bx0" instead.
	/// </summary>
	private List<string> mChestSptNameList = new List<string> { "fl_bx1", "fl_bx2", "fl_bx3", "fl_bx4" };

	public UIGrid mGrid;

	public UIInput mCDKey;
	public GameObject mDayTaskObj;
	public GameObject mCDKeyObj;
	public UILabel mLabelTab0;
	public UILabel mLabelTab1;

	public UISprite mSpriteTab0;
	public UISprite mSpriteTab1;

	/// <summary>
	/// The last server reply; every chest handler and RefreshUI read it, so Open must run before
	/// any of them.
	/// </summary>
	private CMD_DAY_TASK_REQ_SC mData;
	private bool isInitPos;
	/// <summary>
	/// True only until the first list build, so the staggered fade-in plays once per window
	/// instance.
	/// </summary>
	private bool isListTween = true;
	private Vector3 mPanelLocPos = Vector3.zero;

	void Start()
	{
		// Both handlers stay subscribed for the life of this object and are removed in OnDestroy.
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, HandleDataReq);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_CDKEY_CONVERT_FINISH, HandleCDKeyConvertFinishReq);
	}

	void OnDestroy()
	{
		// GetInstanceWithoutCreate is used so that teardown never creates a new event manager just
		// to unsubscribe.
		if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, HandleDataReq);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_CDKEY_CONVERT_FINISH, HandleCDKeyConvertFinishReq);
		}

        mTopMoney = null;
        mBg = null;
        mHyd = null;
        mSlider = null;
        mPanel = null;
        mDayTaskItemPfb = null;
        // These loops assume the inspector arrays are still assigned when the object is destroyed.
        for (int i = 0; i < mChests.Length; ++i)
        {
            mChests[i] = null;
        }
        mChests = null;
        for (int i = 0; i < mChestLights.Length; ++i)
        {
            mChestLights[i] = null;
        }
        mChestLights = null;
        for (int i = 0; i < mChestValues.Length; ++i)
        {
            mChestValues[i] = null;
        }
        mChestValues = null;
        for (int i = 0; i < mSliderPoint.Length; ++i)
        {
            mSliderPoint[i] = null;
        }
        mSliderPoint = null;
        mGrid = null;
        mCDKey = null;
        mDayTaskObj = null;
        mCDKeyObj = null;
        mLabelTab0 = null;
        mLabelTab1 = null;
        mSpriteTab0 = null;
        mSpriteTab1 = null;
    }

	public void Open(CMD_DAY_TASK_REQ_SC data)
	{
		// Sorts before storing, so the list order is set before RefreshUI filters out unknown IDs
		// and builds the items.
		data.stTaskDataList.Sort((DayTaskData x, DayTaskData y) => taskCompare(x, y));

		mData = data;
		// Records the starting position; RefreshUI puts the panel back to it when isInitPos is
		// set.
		mPanelLocPos = mGrid.transform.localPosition;
		mChestDataList = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetVitalityRewardIDList();
		RefreshUI();
		OnTab0Click();
	}

	/// <summary>
	/// With a null argument it redraws from the stored mData; with new data it sorts and replaces
	/// mData first.
	/// </summary>
	public void RefreshUI(CMD_DAY_TASK_REQ_SC data = null)
	{
		if (null != data)
		{
			data.stTaskDataList.Sort((DayTaskData x, DayTaskData y) => taskCompare(x, y));
			mData = data;
		}
		// The index only advances when nothing is removed, because RemoveAt shifts the next task
		// into slot i and that task must be checked too.
		for (int i = 0; i < mData.stTaskDataList.Count;)
		{
			if (!LMMonoSignleton<DailyTaskFactory>.GetInstance().ExistTaskID(mData.stTaskDataList[i].iTaskID))
			{
				Debug.LogError("not exist daytaskid:   " + mData.stTaskDataList[i].iTaskID);
				mData.stTaskDataList.RemoveAt(i);
				continue;
			}
			i++;
		}
		mBg.SetDisplay("bj_1");
		mTopMoney.SetDisplay();
		mHyd.text = mData.iCurHuoYueDu.ToString();
		// Each chest is in one of three states: claimed (its ID is in getChestRewardList), reached
		// (score at or above mNeed) or locked.
		for (int i = 0; i < mChests.Length; i++)
		{
			if (mData.getChestRewardList.Contains(mChestDataList[i].mID))
			{
				mChests[i].normalSprite = "fl_bx0";
				mChests[i].hoverSprite = "fl_bx0";
				mChests[i].pressedSprite = "fl_bx0";
				mChests[i].disabledSprite = "fl_bx0";
				// A claimed chest loses its collider, so its GetChest handler can no longer fire,
				// and its wobble tween is stopped and its rotation reset.
				mChests[i].GetComponent<BoxCollider>().enabled = false;
				mChests[i].GetComponent<TweenRotation>().ResetToBeginning();
				mChests[i].GetComponent<TweenRotation>().enabled = false;
				mChests[i].transform.localRotation = Quaternion.identity;
				mChestLights[i].gameObject.SetActive(false);
			}
			else
			{
				mChests[i].normalSprite = mChestSptNameList[i];
				mChests[i].hoverSprite = mChestSptNameList[i];
				mChests[i].pressedSprite = mChestSptNameList[i];
				mChests[i].disabledSprite = mChestSptNameList[i];
				mChests[i].transform.localRotation = Quaternion.identity;
				// An unclaimed chest whose threshold is met glows and restarts its rotation tween
				// from the start.
				if (mData.iCurHuoYueDu >= mChestDataList[i].mNeed)
				{
					mChestLights[i].gameObject.SetActive(true);
					mChests[i].GetComponent<TweenRotation>().enabled = true;
					mChests[i].GetComponent<TweenRotation>().ResetToBeginning();
					mChests[i].GetComponent<TweenRotation>().PlayForward();
				}
				else
				{
					mChestLights[i].gameObject.SetActive(false);
				}
			}
			mChestValues[i].text = mChestDataList[i].mNeed.ToString();
			// The slider marker follows only the threshold, so a claimed chest's marker is still
			// shown as reached.
			if (mData.iCurHuoYueDu >= mChestDataList[i].mNeed)
			{
				mSliderPoint[i].spriteName = "fl_jd4";
			}
			else
			{
				mSliderPoint[i].spriteName = "fl_jd2";
			}
		}
		// The bar is filled as score out of 100: a score of 45 gives 0.45 and a score of 100 fills
		// it.
		mSlider.value = mData.iCurHuoYueDu / 100f;

		// Each child is detached before Destroy because Destroy only takes effect at the end of
		// the frame; without the detach childCount would never drop and this loop would not end.
		while (mGrid.transform.childCount > 0)
		{
			Transform trans = mGrid.transform.GetChild(0);
			trans.parent = null;
			GameObject.Destroy(trans.gameObject);
		}
		if (isInitPos)
		{
			mPanel.transform.localPosition = mPanelLocPos;
            mPanel.clipOffset = Vector2.zero;
            isInitPos = false;
		}

		for (int i = 0; i < mData.stTaskDataList.Count; i++)
		{
			GameObject go = NGUITools.AddChild(mGrid.gameObject, mDayTaskItemPfb);
			go.GetComponent<UIDayTaskItemScript>().SetDisPlay(mData.stTaskDataList[i], i);
			// Each item fades from 0 to 1 over 0.3 s, starting 0.1 s after the one before: item 3
			// starts at 0.3 s and is fully shown at 0.6 s.
			if (isListTween)
			{
				UIWidget widget = go.GetComponent<UIWidget>();
				if (null == widget)
				{
					widget = go.gameObject.AddComponent<UIWidget>();
				}
				widget.alpha = 0;
				TweenAlpha ta = go.GetComponent<TweenAlpha>();
				if (null == ta)
				{
					ta = go.gameObject.AddComponent<TweenAlpha>();
				}
				ta.from = 0;
				ta.to = 1;
				ta.duration = 0.3f;
				ta.delay = i * 0.1f;
				ta.PlayForward();
			}
		}
		isListTween = false;
		// Reposition runs after all items are added so the grid lays them out in list order.
		mGrid.Reposition();
		if (null != UICamera.currentTouch)
		{
			mPanel.GetComponent<UIScrollView>().Drag();
		}
	}

	public void OnClose()
	{
		UIDayTaskSgl.PopHidden();
	}
	/// <summary>
	/// GetChest0 to GetChest3 differ only in slot index; reaching the threshold sends a claim,
	/// otherwise a preview opens.
	/// </summary>
	public void GetChest0()
	{
		if (mData.iCurHuoYueDu >= mChestDataList[0].mNeed)
		{
			GetChest(0);
		}
		else
		{
			previewChest(mChestDataList[0]);
		}
	}
	public void GetChest1()
	{
		if (mData.iCurHuoYueDu >= mChestDataList[1].mNeed)
		{
			GetChest(1);
		}
		else
		{
			previewChest(mChestDataList[1]);
		}
	}
	public void GetChest2()
	{
		if (mData.iCurHuoYueDu >= mChestDataList[2].mNeed)
		{
			GetChest(2);
		}
		else
		{
			previewChest(mChestDataList[2]);
		}
	}
	public void GetChest3()
	{
		if (mData.iCurHuoYueDu >= mChestDataList[3].mNeed)
		{
			GetChest(3);
		}
		else
		{
			previewChest(mChestDataList[3]);
		}
	}

	public void OnConvertRewardClick()
	{
		// An empty or missing key does not reach the server and shows a 3-second warning tip
		// instead.
		if (null != mCDKey && mCDKey.value != string.Empty)
		{
			LMMonoSignleton<LoginManager>.GetInstance().SendCDKeyCovertReward(mCDKey.value);
		}
		else
		{
			string text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CHATINPUTNONULL);
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(text, null, 3f, TipsType.Warn);
		}
	}

	public void OnTab0Click()
	{
		mDayTaskObj.SetActive(true);
		mCDKeyObj.SetActive(false);
		// The selected tab gets dark text and sprite "anniu_3"; the other tab gets light blue text
		// and "anniu_4". OnTab1Click swaps them.
		mLabelTab0.color = new Color(49 / 255f, 49 / 255f, 49 / 255f);
		mLabelTab1.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);
		mSpriteTab0.spriteName = "anniu_3";
		mSpriteTab1.spriteName = "anniu_4";
	}
	public void OnTab1Click()
	{
		mDayTaskObj.SetActive(false);
		mCDKeyObj.SetActive(true);
		mLabelTab0.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);
		mLabelTab1.color = new Color(49 / 255f, 49 / 255f, 49 / 255f);
		mSpriteTab0.spriteName = "anniu_4";
		mSpriteTab1.spriteName = "anniu_3";
	}
	void GetChest(int index)
	{
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_DAY_TASK_GET_CHEST_REWARD;
		cs.csDayTaskGetChestReward = new CMD_DAY_TASK_GET_CHEST_REWARD_CS();

		// Sends the chest's configured ID, not its slot index.
		cs.csDayTaskGetChestReward.iChestID = mChestDataList[index].mID;
		PBNetworkWrapper.SendData(cs);
	}

	private void previewChest(FenbeNex.VitalityRewardItem loData)
	{
		// The message is given how much score is still needed: with mNeed 60 and a score of 45 it
		// receives 15.
		LMMonoSignleton<UIRewardsShowSgl>.GetInstance().Open(LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(loData.mAward), LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PREVIEWREWARDS), string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DAYTASK_CHESTNEEDDES), loData.mNeed - mData.iCurHuoYueDu), null);
	}

	/// <summary>
	/// Sorts by iGetRewardStatus ascending, then by iTaskID: (status 1, id 5), (0, 9), (0, 3)
	/// become (0, 3), (0, 9), (1, 5).
	/// </summary>
	int taskCompare(DayTaskData x, DayTaskData y)
	{
		if (x.iGetRewardStatus != y.iGetRewardStatus)
		{
			return x.iGetRewardStatus.CompareTo(y.iGetRewardStatus);
		}
		return x.iTaskID.CompareTo(y.iTaskID);
	}

	void DataReq()
	{
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_DAY_TASK_REQ;
		PBNetworkWrapper.SendData(cs);
	}

	void HandleDataReq(int iEventID, object args)
	{
		if ((int)GlobalEventDef.EVENT_DAYTASK_REQ == iEventID)
		{
			// Invoke finds the method by its name, so renaming DataReq would silently stop the
			// delayed request.
			Invoke("DataReq", 0.3f);
		}
	}

	void HandleCDKeyConvertFinishReq(int iEventID, object args)
	{
		if ((int)GlobalEventDef.EVENT_TANK_CDKEY_CONVERT_FINISH == iEventID)
		{
			// The args cast assumes this event always carries EventArgs_CDKEYConvertReq.
			EventArgs_CDKEYConvertReq data = (EventArgs_CDKEYConvertReq)args;
			LMMonoSignleton<UIRewardsShowSgl>.GetInstance().Open(data.data.szAwardList, string.Empty, string.Empty, null);
		}
	}
}
