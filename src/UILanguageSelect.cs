/*
 * Implements the language picker panel. Open subscribes to the grid's cell events, copies
 * LocManager's language list and sizes the grid to match. The grid then calls HandleSetCell for
 * each cell, which turns the row and column into a list index using mCacheCol. A click marks the
 * clicked cell, switches LocManager's language and reports the old and new IDs. OnCloseClick hands
 * closing over to UILanguageSelectSgl.
 */
using System;
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;

public class UILanguageSelect : MonoBehaviour
{
	public LMGridScript mGrid;

	/// <summary>
	/// Kept in LocManager's order, so grid index n shows entry n.
	/// </summary>
	private List<LocalizationItem> localizationList = new List<LocalizationItem>();

	private void Start()
	{
	}

	/// <summary>
	/// Handlers are re-added and the list is rebuilt on every call, so calling Open twice does not
	/// double the handlers or the entries.
	/// </summary>
	public void Open()
	{
		this.mGrid.onSetCell -= this.HandleSetCell;
		this.mGrid.onCellClick -= this.HandleCellClick;
		this.mGrid.onSetCell += this.HandleSetCell;
		this.mGrid.onCellClick += this.HandleCellClick;
		this.localizationList.Clear();
		this.localizationList.AddRange(LMMonoSignleton<LocManager>.GetInstance().GetAllLanguageList());
		this.SetDisPlay();
	}

	public void SetDisPlay()
	{
		// With an empty list the grid keeps its previous count.
		if (this.localizationList.Count > 0)
		{
			this.mGrid.SetCount(this.localizationList.Count);
		}
	}

	private void HandleCellClick(int row, int col, GameObject obj)
	{
		// The index is row-major; for example, with mCacheCol 3, row 1 col 2 gives 5.
		int index = row * this.mGrid.mCacheCol + col;
		List<LMBaseCellScript> listData = this.mGrid.GetListData();
		// Cells are matched by their position in the grid's list against that index, and every
		// other cell is deselected.
		for (int i = 0; i < listData.Count; i++)
		{
			UILanguageSelectItem item = listData[i].GetComponent<UILanguageSelectItem>();
			if (item != null)
			{
				if (i == index)
				{
					item.SetSelect(true);
					// The current language is read before SetLanguage so that LanguageConfigChange
					// receives both the old and the new ID.
					enLocalization language = LMMonoSignleton<LocManager>.GetInstance().GetLanguage();
					LMMonoSignleton<LocManager>.GetInstance().SetLanguage((enLocalization)this.localizationList[index].mID);
					LMMonoSignleton<LocManager>.GetInstance().LanguageConfigChange((int)language, this.localizationList[index].mID);
				}
				else
				{
					item.SetSelect(false);
				}
			}
		}
	}

	private void HandleSetCell(LMBaseCellScript cell)
	{
		int index = cell.mRow * this.mGrid.mCacheCol + cell.mCol;
		UILanguageSelectItem item = cell.GetComponent<UILanguageSelectItem>();
		if (item != null)
		{
			item.SetDisPlay(this.localizationList[index]);
		}
	}

	public void OnCloseClick()
	{
		UILanguageSelectSgl.PopHidden();
	}

	private void OnDestroy()
	{
		// Assigning null drops every handler on these grid events, not only this panel's.
		this.mGrid.onSetCell = null;
		this.mGrid.onCellClick = null;
		this.mGrid = null;
		this.localizationList.Clear();
		this.localizationList = null;
	}
}
