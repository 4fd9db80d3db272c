/*
 * Shows one block type in a map-editing palette as a list cell, with its icon, remaining count and
 * an optional level, and keeps the count current by listening for a global block-count event.
 * SetDisPlay stores the TileMapCell that SetNum and OnClick later read, so it has to run before
 * either of them. A click on a non-empty cell bounces the background up and back down. Unless the
 * building is locked, the click also raises a build-block event carrying the block ID.
 */
using UnityEngine;
using FenbeNex;

public class WildEditMapItemScript : LMBaseCellScript
{
	public UILabel mLabelNum;

	public UILabel mLabelLevel;

	public UISprite mSpriteBuild;

	public GameObject mSpriteNull;

	public GameObject mSpriteBg;

	public GameObject mSpriteMask;

	public UITextureInfo mTexture;

	public GameObject mCheckObj;

	private TileMapCell mData;

	private int m_BlockID;

	private int m_Num;

	private bool m_bUseUp;

	private bool m_bCanClick;

	public WildEditMapItemScript()
	{
	}

	private void Awake()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_ITEM, new EventNotify(this.HandleMapEditBlockItemNum));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_ITEM, new EventNotify(this.HandleMapEditBlockItemNum));
	}

	public void SetDisPlay(TileMapCell data, bool isShowLevel = true, bool isShowEnough = false, bool isEnough = false, bool isCanClick = true)
	{
		this.mData = data;
		this.m_bCanClick = isCanClick;
		// SetNum comes after mData is assigned because it reads m_buildingLock from the stored
		// cell.
		this.SetNum(data.m_num);
		this.m_BlockID = data.m_type;
		// Block type 0 is an empty slot: the null sprite replaces the background, and OnClick
		// ignores it.
		this.mSpriteNull.SetActive(this.m_BlockID == 0);
		this.mSpriteBg.SetActive(this.m_BlockID != 0);
		ElementIconItem elementIconItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(this.m_BlockID);
		if (elementIconItem != null)
		{
			this.mTexture.SetDisplay(elementIconItem.mBlockIcon, true, null);
		}
		this.mLabelLevel.text = string.Empty;
		// A locked building keeps the level label blank; SetNum also blanks its count and shows
		// the mask.
		if (data.m_buildingLock)
		{
		}
		else if (isShowLevel)
		{
			BuildingLvUpItem buildingLvUpItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(this.m_BlockID);
			if (buildingLvUpItem != null)
			{
				this.mLabelLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD35), buildingLvUpItem.mBuildingLevel);
			}
		}
		// In "enough" mode the count and mask are hidden and only the check mark reports isEnough;
		// otherwise the mask state from SetNum stays.
		if (isShowEnough)
		{
			this.mLabelNum.gameObject.SetActive(false);
			this.mSpriteMask.SetActive(false);
			this.mCheckObj.SetActive(isEnough);
		}
		else
		{
			this.mCheckObj.SetActive(false);
		}
	}

	/// <summary>
	/// When locked, m_Num keeps its previous value. Otherwise the mask shows for counts at or below
	/// zero, so 0 displays "0" under the mask.
	/// </summary>
	public void SetNum(int num)
	{
		if (this.mData.m_buildingLock)
		{
			this.mLabelNum.text = string.Empty;
			this.mSpriteMask.SetActive(true);
		}
		else
		{
			this.m_Num = num;
			this.mLabelNum.text = num.ToString();
			this.mSpriteMask.SetActive(this.m_Num <= 0);
		}
	}

	private void HandleMapEditBlockItemNum(int iEventID, object args)
	{
		// The cast assumes the event payload is a TileMapCell. Only a cell with the same block
		// type updates its count.
		TileMapCell tileMapCell = (TileMapCell)args;
		if (tileMapCell.m_type == this.m_BlockID)
		{
			this.SetNum(tileMapCell.m_num);
		}
	}

	private void OnDragStart()
	{
	}

	private void OnDrag(Vector2 delta)
	{
	}

	private void OnDragEnd()
	{
	}

	public void OnClick()
	{
		if (!this.m_bCanClick)
		{
			return;
		}
		// While the guide is unfinished, step 3 accepts only block 100 and step 4 only block 110;
		// every other step ignores clicks. An accepted click hides overlay mGuideStep - 1, so step
		// 3 hides mEditGuideStep[2].
		if (!LMMonoSignleton<WildEditMapScript>.GetInstance().bGuideFinish)
		{
			int mGuideStep = LMMonoSignleton<WildEditMapScript>.GetInstance().mGuideStep;
			if (LMMonoSignleton<WildEditMapScript>.GetInstance().mGuideStep == 3)
			{
				if (this.m_BlockID != 100)
				{
					return;
				}
				LMMonoSignleton<WildEditMapScript>.GetInstance().mEditGuideStep[mGuideStep - 1].SetActive(false);
			}
			else
			{
				if (LMMonoSignleton<WildEditMapScript>.GetInstance().mGuideStep != 4)
				{
					return;
				}
				if (this.m_BlockID != 110)
				{
					return;
				}
				LMMonoSignleton<WildEditMapScript>.GetInstance().mEditGuideStep[mGuideStep - 1].SetActive(false);
			}
		}
		if (this.m_BlockID != 0)
		{
			TweenPosition component = this.mSpriteBg.gameObject.GetComponent<TweenPosition>();
			if (component != null)
			{
				// Raises the background from y 0 to 10 over 0.15 s, keeping x. TweenFinish is
				// invoked after the same 0.15 s to play it back down.
				component.to = new Vector3(this.mSpriteBg.gameObject.transform.localPosition.x, 10f, 0f);
				component.from = new Vector3(this.mSpriteBg.gameObject.transform.localPosition.x, 0f, 0f);
				component.duration = 0.15f;
				component.ResetToBeginning();
				component.PlayForward();
				base.Invoke("TweenFinish", 0.15f);
			}
			// A locked building still bounces but raises no build event.
			if (!this.mData.m_buildingLock)
			{
				EventArgs_BuildBlock single = new EventArgs_BuildBlock(this.m_BlockID, null);
				LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK, single);
			}
		}
	}

	public void TweenFinish()
	{
		TweenPosition component = this.mSpriteBg.gameObject.GetComponent<TweenPosition>();
		if (component != null)
		{
			// Reverses the click tween, moving y from 10 back to 0.
			component.from = new Vector3(this.mSpriteBg.gameObject.transform.localPosition.x, 10f, 0f);
			component.to = new Vector3(this.mSpriteBg.gameObject.transform.localPosition.x, 0f, 0f);
			component.duration = 0.15f;
			component.ResetToBeginning();
			component.PlayForward();
		}
	}

	private void OnDestroy()
	{
		// Checking without creating avoids building a new manager during teardown only to
		// unsubscribe from it.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_ITEM, new EventNotify(this.HandleMapEditBlockItemNum));
		}
		this.mLabelNum = null;
		this.mSpriteBuild = null;
		this.mSpriteNull = null;
		this.mSpriteBg = null;
		this.mSpriteMask = null;
		this.m_BlockID = 0;
		this.m_Num = 0;
		base.OnDestroy();
		this.mLabelNum = null;
		this.mSpriteBuild = null;
		this.mSpriteNull = null;
		this.mSpriteBg = null;
		this.mSpriteMask = null;
		this.mTexture = null;
	}
}
