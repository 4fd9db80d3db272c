/*
 * One row of a pop-up list: SetDisplay stores the entry and callback and shows its Str, and
 * OnBtnClick hands that entry back to the callback, if any.
 */
using UnityEngine;

public class PopListItemData
{
	public string Str;
	public string value;
}

public class PopListItemScript : MonoBehaviour
{
	public delegate void OnClick(PopListItemData data);

	private OnClick onClick;
	private PopListItemData mData;

	public UILabel mDes;

	void OnDestroy()
	{
		mDes = null;
	}

	public void SetDisplay(PopListItemData data, OnClick c)
	{
		mData = data;
		onClick = c;

		mDes.text = mData.Str;
	}

	public void OnBtnClick()
	{
		if (onClick != null)
		{
			onClick(mData);
		}
	}
}
