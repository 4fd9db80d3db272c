/*
 * One cell of the rune bag grid, shown for a rune whether owned or not. RefreshUI takes a config
 * id and an optional server item; the count comes from the item, or is 0 without one. The cell
 * shows art, localized count and name, and property rows. Cells with a zero count are greyed by
 * recoloring the sprites, labels and textures below the cell, and BtnClick opens the single-sale
 * box only when the count is positive.
 */
using UnityEngine;
using FenbeNex;

public class RuneBagItemScript : MonoBehaviour
{
	public UITextureInfo mT;
	
	public UILabel mCount;

	public UILabel mName;

	private int mRuneId;

	private int mCnt;

	private GSProto.RuneItem mData;

	public RuneZonePropTextScript[] mPropTexts;




    void OnDestroy()
    {
        mT = null;
        mCount = null;
        mName = null;
        for(int i=0;i< mPropTexts.Length ; i++)
        {
            mPropTexts[i] = null;
        }
        mPropTexts = null;
    }


    public void RefreshUI(int runeId,GSProto.RuneItem data = null)
	{
		mRuneId = runeId;
		mData = data;
		if (mData != null)
		{
			mCnt = mData.iRuneItemCount;
		}
		else
		{
			// A null item counts as owning none, which greys the cell and blocks BtnClick.
			mCnt = 0;
		}

		if (mRuneId <= 0) 
		{
			Debug.LogError("wrong runeId");
		}

		FenbeNex.RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance ().GetRuneItemByID (mRuneId);

		mT.SetDisplay (item.mArtID);

        mCount.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNETIPS_COUNT), mCnt);

        mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName);

		//描述
		for (int i = 0; i < mPropTexts.Length; i++) 
		{
			mPropTexts[i].gameObject.SetActive(false);
		}

		System.Collections.Generic.List<PropData> pList = LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(item.mProperty);
		
		for (int i = 0;i < Mathf.Min (mPropTexts.Length, pList.Count); i++) 
		{
			mPropTexts[i].gameObject.SetActive(true);
			
			mPropTexts[i].SetDisplay(pList[i],true);
		}

		if (mCnt <= 0) 
		{
			// Half grey marks a zero count; the white branch restores the normal tint.
			SetChildColor(gameObject,new Color(0.5f,0.5f,0.5f));
		}
		else
		{
			SetChildColor(gameObject,new Color(1f,1f,1f));
		}
	}

	public void BtnClick()
	{
		if (mCnt <= 0) 
		{	
			Debug.LogWarning("TODO::BtnClick");
			return;
		}

        LMMonoSignleton<UIQRuneSingleSaleBoxSgl>.GetInstance().Open(mData);
	}

	/// <summary>
	/// Recurses depth-first through all descendants. On each child it tints only the first of
	/// UISprite, UILabel or UITexture it finds, checked in that order; the root object itself is
	/// not tinted.
	/// </summary>
	private void SetChildColor(GameObject go, Color c)
	{
		for (int i = 0; i < go.transform.childCount; i++)
		{
			if (go.transform.GetChild(i).GetComponent<UISprite>() != null)
			{
				go.transform.GetChild(i).GetComponent<UISprite>().color = c;
			}
			else if (go.transform.GetChild(i).GetComponent<UILabel>() != null)
			{
				go.transform.GetChild(i).GetComponent<UILabel>().color = c;
			}
			else if (go.transform.GetChild(i).GetComponent<UITexture>() != null)
			{
				go.transform.GetChild(i).GetComponent<UITexture>().color = c;
			}

			if (go.transform.GetChild(i).transform.childCount > 0)
			{
				SetChildColor(go.transform.GetChild(i).gameObject, c);
			}
		}
	}
}
