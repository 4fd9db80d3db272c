/*
 * Shows the whole rune catalogue for one quality tier together with the player's counts. Open
 * stores incoming bag data in the rune subsystem. RefreshUI then marks the chosen quality button,
 * filters the factory's rune list by mQuality and rebuilds the grid with one cell per rune,
 * passing the server item when the subsystem has one. It can also return the scroll view to its
 * first position. Each of the five quality buttons sets mQuality and refreshes with a reset, and
 * SellSome opens the bulk sale view.
 */
using UnityEngine;
using FenbeNex;
using GSProto;
using System.Collections.Generic;

public class RuneBagScript : MonoBehaviour {

	public UIPanel mSPanel;
	
	public UIGrid mGrid;

	public RuneBulkSaleScript mRuneBulkSaleScript;

	public GameObject mItemPfb;

	/// <summary>
	/// Indexed by quality minus one, so it needs at least five entries for qualities 1 to 5.
	/// </summary>
	public UIButton[] mBtnQs;
	private Vector3 mInitPos;
	private bool mInitPosSet = false;

	/// <summary>
	/// The quality tier shown; it starts at 1 and is kept between opens.
	/// </summary>
	private int mQuality = 1;


	
    void OnDestroy()
    {
        mSPanel = null;
        mGrid = null;
        mRuneBulkSaleScript = null;
        mItemPfb = null;
        for (int i = 0; i < mBtnQs.Length; i++)
        {
            mBtnQs[i] = null;
        }
        mBtnQs = null;
    }


    /// <summary>
    /// The panel position is captured on the first open so later resets return to where it first sat.
    /// </summary>
    public void Open(CMD_REQ_ITEMBAG_INFO_SC data)
	{
		if (!mInitPosSet)
		{
			mInitPos = mSPanel.transform.localPosition;
			mInitPosSet = true;
		}

		RefreshUI (true, data);
	}

	public void RefreshUI(bool isResetPos = false, CMD_REQ_ITEMBAG_INFO_SC data = null)
	{
		// Null data reuses what the subsystem already holds, as the quality buttons do.
		if (data != null)
		{
			LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().SetRuneBagData(data);
		}

		for (int i = 0; i < mBtnQs.Length; i++) 
		{
			SetQBtn(mBtnQs[i],false);
		}
		// Quality 3 highlights mBtnQs[2]; a value outside 1 to 5 leaves every button unselected
		// and logs an error.
		if (mQuality >= 1 && mQuality <=5) 
		{
			SetQBtn(mBtnQs[mQuality - 1],true);
		}
		else
		{
			Debug.LogError("mQuality out of range");
		}



		RuneSystem system = LMMonoSignleton<GameManager>.GetInstance ().GetActor ().GetSubSystem<RuneSystem> ();
		RuneFactory factory = LMMonoSignleton<RuneFactory>.GetInstance ();

		List<FenbeNex.RuneItem> list =factory.GetRuneItemList ();

		List<FenbeNex.RuneItem> showList = new List<FenbeNex.RuneItem> ();
		
		for (int i = 0; i < list.Count; i++) 
		{
			if (list[i].mQuilty == mQuality) 
			{
				showList.Add(list[i]);
			}
		}





		while (mGrid.transform.childCount > 0) 
		{
			Transform t = mGrid.GetChild(0);
			t.parent =null;
			GameObject.Destroy(t.gameObject);
		}

		for (int i = 0; i < showList.Count; i++) 
		{
			// A null result still adds a cell, which then shows as unowned.
			GSProto.RuneItem item = system.GetRuneBagItem(showList[i].mID);

			if (item == null)
			{
				NGUITools.AddChild(mGrid.gameObject,mItemPfb).GetComponent<RuneBagItemScript>().RefreshUI(showList[i].mID);
			}
			else
			{
				NGUITools.AddChild(mGrid.gameObject,mItemPfb).GetComponent<RuneBagItemScript>().RefreshUI(showList[i].mID,item);
			}
		}


		mGrid.Reposition ();


			


            if (isResetPos)
            {
				// mInitPos is only set once Open has run.
				mSPanel.transform.localPosition = mInitPos;

                mSPanel.clipOffset = Vector2.zero;

                isResetPos = false;
            }
	}

	public void BtnQ1()
	{
		mQuality = 1;
		RefreshUI (true);
	}


	public void BtnQ2()
	{
		mQuality = 2;
		RefreshUI (true);
	}


	public void BtnQ3()
	{
		mQuality = 3;
		RefreshUI (true);
	}


	public void BtnQ4()
	{
		mQuality = 4;
		RefreshUI (true);
	}


	public void BtnQ5()
	{
		mQuality = 5;
		RefreshUI (true);
	}

	/// <summary>
	/// The selected button has its collider turned off, so it can't be clicked again, and gets a
	/// different sprite.
	/// </summary>
	private void SetQBtn(UIButton btn,bool b)
	{
		if (b) 
		{
			btn.GetComponent<BoxCollider>().enabled = false;
			btn.GetComponent<UISprite>().spriteName = "zb_anniu1";
		} 
		else
		{
			btn.GetComponent<BoxCollider>().enabled = true;
			btn.GetComponent<UISprite>().spriteName = "zb_anniu2";
		}
	}

	public void SellSome()
	{
		mRuneBulkSaleScript.Open ();
		mRuneBulkSaleScript.gameObject.SetActive (true);
	}
}
