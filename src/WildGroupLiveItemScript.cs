/*
 * Shows one titled group of live entries. SetDisplay picks a banner colour from the group's
 * position, copies the group's entries and sizes the grid, after which the grid calls
 * HandleSetCell for each cell it fills. Each cell gets its entry by flat index and fades in after
 * the one before it.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;
using GSProto;

public class WildGroupLiveItemScript : MonoBehaviour {
	public LMGridScript mGrid;
	public UILabel mLabelTitle;
	public UISprite mSpriteTitle;

	private List<LiveData> mLiveDataList = new List<LiveData>();

	private bool IsListTween = true;
	public void SetDisplay(LiveGroupData groupData,int iIndex)
	{
		// Removing the handler before adding it keeps a single handler when SetDisplay runs again
		// on the same object.
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onSetCell += HandleSetCell;


		// Banners cycle every four groups, so index 5 gives green.
		switch(iIndex%4)
		{
		case 0:
			mSpriteTitle.spriteName = "home_banner_blue";
			break;
		case 1:
			mSpriteTitle.spriteName = "home_banner_green";
			break;
		case 2:
			mSpriteTitle.spriteName = "home_banner_orange";
			break;
		case 3:
			mSpriteTitle.spriteName = "home_banner_red";
			break;
		}


		mLiveDataList.Clear();
		if(groupData != null)
		{
			mLiveDataList.AddRange(groupData.list);
			if(mLiveDataList.Count > 0)
			{
				mGrid.SetCount(mLiveDataList.Count);
			}
			mLabelTitle.text = groupData.title;
		}
	}

	void HandleSetCell(LMBaseCellScript cell)
	{
		// Flattens row and column into the list index; row 1, column 2 with 3 cached columns gives
		// 5.
		int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
		WildLiveItemScript item = cell as WildLiveItemScript;
		if(item != null)
		{
			item.SetDisPlay(mLiveDataList[iIndex]);
		}

		if(IsListTween)
		{
			UIWidget itemWidget = cell.GetComponent<UIWidget>();
			if(itemWidget == null)
			{
				itemWidget = cell.gameObject.AddComponent<UIWidget>();
			}
			itemWidget.alpha = 0;

			TweenAlpha tweenAlpha3 = cell.GetComponent<TweenAlpha>();
			if(tweenAlpha3 == null)
			{
				tweenAlpha3 = cell.gameObject.AddComponent<TweenAlpha>();
			}
			tweenAlpha3.from = 0f;
			tweenAlpha3.to = 1f;
			tweenAlpha3.duration = 0.2f;
			// Staggers the fade by 0.1 s per index, so cell 3 starts at 0.3 s.
			tweenAlpha3.delay = iIndex * 0.1f;
			tweenAlpha3.PlayForward();
		}

	}


	public int GetHeight()
	{
		// Allows 105 per row plus 80 for the title, so two rows give 290.
		int iHeight = mGrid.mRow * 105 + 80;
		return iHeight;
	}

	private void OnDestroy()
	{
		mGrid.onSetCell = null;
		mGrid = null;
		mLabelTitle = null;
		mLiveDataList.Clear();
		mLiveDataList = null;
		mSpriteTitle = null;
	}
}
