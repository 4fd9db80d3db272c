/*
 * A drop-down control. Init stores the entries, caption and change callback and hides the grid.
 * Toggle either hides the grid or rebuilds one row per entry. A row click updates the caption,
 * notifies onChange and closes the list.
 */
using UnityEngine;

using System.Collections.Generic;

public class PopListScript : MonoBehaviour
{
	public delegate void OnChange(PopListItemData data);

	public UIGrid mGrid;
	public UILabel mDes;
	public GameObject mItemPfb;

	public OnChange onChange;

	private bool isOpen = false;
	List<PopListItemData> mDatas;

	void OnDestroy()
	{
		mGrid = null;
		mDes = null;
		mItemPfb = null;
	}

	public void Init(List<PopListItemData> datas, string des, OnChange c)
	{
		// A null list keeps any earlier entries and caption, and Toggle ignores a null or empty
		// list.
		if (datas != null)
		{
			mDatas = datas;
			mDes.text = des;
		}
		onChange = c;

		mGrid.gameObject.SetActive(false);
	}

	public void Toggle()
	{
		if (mDatas != null && mDatas.Count > 0)
		{
			if (isOpen)
			{
				mGrid.gameObject.SetActive(false);
				isOpen = false;
			}
			else
			{
				mGrid.gameObject.SetActive(true);
				// 销毁原来的内容
				while (mGrid.transform.childCount > 0)
				{
					Transform child = mGrid.transform.GetChild(0);
					// Destroy is deferred to the end of the frame, so the child is detached first;
					// otherwise childCount would never fall and the loop would not end.
					child.parent = null;
					GameObject.Destroy(child.gameObject);
				}
				for (int i = 0; i < mDatas.Count; ++i)
				{
					GameObject item = NGUITools.AddChild(mGrid.gameObject, mItemPfb);
					item.GetComponent<PopListItemScript>().SetDisplay(mDatas[i], OnItemClick);
				}
				mGrid.Reposition();
				isOpen = true;
			}
		}
	}

	// 每项点击事件
	private void OnItemClick(PopListItemData data)
	{
		mDes.text = data.Str;
		if (onChange != null)
		{
			onChange(data);
		}
		Toggle();
	}

	private void Show(PopListItemData data)
	{
		Debug.Log(data.Str);
	}
}
