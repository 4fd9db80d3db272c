/*
 * One entry in the side rune bag. SetDisplay stores the server item and the click callback, then
 * fills the art, the count as "x" plus the number, and up to mPropTexts.Length property rows
 * parsed from the config's property string. BtnClick hands the stored item back to the callback.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;

public class RightSideRuneItemScript : MonoBehaviour
{
	public UITextureInfo mT;

	public UILabel mCount;

	public RuneZonePropTextScript[] mPropTexts;

	private GSProto.RuneItem mData;

	public delegate void OnItemClick(GSProto.RuneItem item);

	public OnItemClick onItemClick;




    void OnDestroy()
    {
        mT = null;
        mCount = null;
        for(int i=0;i<mPropTexts.Length;i++)
        {
            mPropTexts[i] = null;
        }
        mPropTexts = null;
    }


    public void SetDisplay(GSProto.RuneItem data, OnItemClick c)
	{
		mData = data;

		onItemClick = c;

		FenbeNex.RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance ().GetRuneItemByID (mData.iRuneItemID);

		// With no config for the id, the data and callback are already stored, so a click still
		// reports this item while the display keeps its old content.
		if (item == null)
		{
			Debug.LogError("Null loData");
			return;
		}

		mT.SetDisplay (item.mArtID);

		mCount.text = "x" + mData.iRuneItemCount;

		List<PropData> pList = LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(item.mProperty);

		for (int i = 0; i < mPropTexts.Length; i++) 
		{
			mPropTexts[i].gameObject.SetActive(false);
		}
		// Rows past the property count stay hidden, and properties past the row count are not
		// shown.
		for (int i = 0;i < Mathf.Min (mPropTexts.Length, pList.Count); i++) 
		{
			mPropTexts[i].gameObject.SetActive(true);

			mPropTexts[i].SetDisplay(pList[i],false);
		}
	}

	public void BtnClick()
	{
		if (onItemClick != null)
		{
            onItemClick(mData);
		}
	}
}
