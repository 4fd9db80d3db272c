/*
 * Builds a strip of skin or shell shop entries for one tank under mGrid, with a row of indicator
 * points marking the selected entry, and centres the grid on that entry. SetDisplay clears old
 * entries, creates one child per ShopItemInfo, shows one point per entry and highlights the tank's
 * current skin or shell. It then leaves centring to UIGrid.onReposition, which calls
 * OnCenterCurItem. tankItemTra is the shared centring target, set by SetDisplay, the selection
 * methods and item clicks. HandleCenterOnCallBack runs on each centring to move the highlight and
 * buy collider to the centred entry. Entry indices in mAttachmentObjList match indices in
 * mAttachmentPoints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;
using GSProto;

public class UITankAttachmentScript : MonoBehaviour 
{
	public GameObject mTankAttachmentItemPerfab;
	public GameObject mGrid;
	public GameObject mCenter;
	public UISprite mSpriteTab1;
	public UISprite mSpriteTab2;
	public UILabel mLabelTab1;
	public UILabel mLabelTab2;
	public UISprite[] mAttachmentPoints;
	public GameObject mPointContainerObj;

	int mCurTankID;
	/// <summary>
	/// Current tab. It starts as Skin and is reused when the first SetDisplay overload gets the
	/// NULL tab.
	/// </summary>
	enShopTab mEnType = enShopTab.enShopTab_Skin;
	/// <summary>
	/// Entries created in mGrid, in the order their shop list returned them.
	/// </summary>
	List<GameObject> mAttachmentObjList = new List<GameObject>();
	/// <summary>
	/// Transform that OnCenterCurItem centres on. It is not cleared between SetDisplay calls.
	/// </summary>
	Transform tankItemTra;

	public void SetDisplay(int iTankID,UICenterOnChild.OnCenterCallback callback,enShopTab shopTab)
	{
		// A NULL tab keeps whichever tab was shown last.
		if (shopTab == enShopTab.enShopTab_NULL) 
		{
			SetDisplay (mEnType, iTankID, callback);
		}
		else
		{
			SetDisplay (shopTab, iTankID, callback);
		}
	}

	public void SetDisplay(enShopTab enType,int iTankID,UICenterOnChild.OnCenterCallback callback)
	{
		Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		// If the actor or either subsystem is missing, nothing is changed.
		if (mActor == null)
		{
			return;
		}
		ShopSystem shopSys = mActor.GetSubSystem<ShopSystem>();
		if(shopSys == null)
		{
			return;
		}
		TankSystem tkSys = mActor.GetSubSystem<TankSystem>();
		if (tkSys == null) 
		{
			return;
		}
		// The container's x is reset to 0 so the per-branch shift below does not add up across
		// calls.
		mPointContainerObj.transform.localPosition = new Vector3(0,mPointContainerObj.transform.localPosition.y,mPointContainerObj.transform.localPosition.z);
		UICenterOnChild child = mGrid.GetComponent<UICenterOnChild>();
		if (callback!= null && child != null)
		{
            // Removing before adding keeps each handler subscribed once, even when SetDisplay runs
            // repeatedly with the same callback. Tab clicks pass null, leaving subscriptions as
            // they are.
            child.onCenter -= callback;
            child.onCenter -= HandleCenterOnCallBack;
			child.onCenter += callback;
			child.onCenter += HandleCenterOnCallBack;
		}

		mCurTankID = iTankID;
		mEnType = enType;
		// GameObject.Destroy is deferred to the end of the frame, but the list is emptied right
		// away.
		DestroyAttachmentObjList ();
		if (mEnType == enShopTab.enShopTab_Skin) 
		{
			mSpriteTab1.spriteName = "anniu_8";
			mSpriteTab2.spriteName = "anniu_9";
			// The selected tab gets "anniu_8" and a dark grey label; the other tab is blue (0,
			// 182, 237). The shell branch swaps them.
			mLabelTab1.color = new Color(0.192156866f,0.192156866f,0.192156866f);
			mLabelTab2.color = new Color(0 / 255f,182 / 255f,237 / 255f);
			// Skins are fetched for this tank id, while the shell list is fetched without one.
			List<ShopItemInfo> list = shopSys.GetShopItemInfoList(enShopTab.enShopTab_Skin,iTankID);
			for(int i = 0; i < list.Count; i++)
			{
				GameObject obj = NGUITools.AddChild(mGrid,mTankAttachmentItemPerfab);
				if(obj != null)
				{
					UITankAttachmentItem item = obj.GetComponent<UITankAttachmentItem> ();
					if (item != null)
					{
						item.SetDisplay(list[i],mCenter,HandleItemClick);
					}
					mAttachmentObjList.Add(obj);
				}
			}

			for(int i = 0; i < mAttachmentPoints.Length; i++)
			{
				if(i < mAttachmentObjList.Count)
				{
					mAttachmentPoints[i].gameObject.SetActive(true);
				}
				else
				{
					mAttachmentPoints[i].gameObject.SetActive(false);
				}
			}
			// The container moves right 7.5 units per hidden point, e.g. 6 points with 4 entries
			// shifts it 15.
			mPointContainerObj.transform.localPosition = mPointContainerObj.transform.localPosition + new Vector3((mAttachmentPoints.Length - mAttachmentObjList.Count) *7.5f ,0,0);

			TankItemInfo tankInfo = tkSys.GetTankItemInfo(mCurTankID);
			if(tankInfo != null)
			{
				// A current skin of 0 falls back to the tank's configured default skin.
				int skinId = tankInfo.iCurSkin;
				if(skinId == 0)
				{
					TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mCurTankID);
					if(tankItem != null)
					{
						skinId = tankItem.mTankDefaultSkinID;
					}
				}
				for(int n = 0; n < mAttachmentObjList.Count; n ++)
				{
					UITankAttachmentItem tempItem = mAttachmentObjList[n].GetComponent<UITankAttachmentItem>();
					// Type is checked as well as id, so only a skin entry with the current id is
					// highlighted. With no match, tankItemTra keeps its earlier value.
					if(tempItem != null && tempItem.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN && tempItem.mShopItemInfo.mID == skinId)
					{
						mAttachmentPoints[n].spriteName = "diban_sc3";
						tankItemTra = mAttachmentObjList[n].transform;
					}
					else
					{
						mAttachmentPoints[n].spriteName = "diban_sc4";
					}
				}
			}
			else
			{
				// With no tank info the first entry is centred; an empty list leaves no target.
				tankItemTra = mAttachmentObjList.Count > 0 ? mAttachmentObjList[0].transform : null;
			}
		} 
		else if(mEnType == enShopTab.enShopTab_Shell)
		{
			mSpriteTab1.spriteName = "anniu_9";
			mSpriteTab2.spriteName = "anniu_8";
			mLabelTab1.color = new Color(0 / 255f,182 / 255f,237 / 255f);
			mLabelTab2.color = new Color(0.192156866f,0.192156866f,0.192156866f);
			List<ShopItemInfo> list = shopSys.GetShopItemInfoList(enShopTab.enShopTab_Shell);
			for(int i = 0; i < list.Count; i++)
			{
				GameObject obj = NGUITools.AddChild(mGrid,mTankAttachmentItemPerfab);
				if(obj != null)
				{
					UITankAttachmentItem item = obj.GetComponent<UITankAttachmentItem> ();
					if (item != null)
					{
						item.SetDisplay(list[i],mCenter,HandleItemClick);
					}
				}
				mAttachmentObjList.Add(obj);
			}

			for(int i = 0; i < mAttachmentPoints.Length; i++)
			{
				if(i < mAttachmentObjList.Count)
				{
					mAttachmentPoints[i].gameObject.SetActive(true);
				}
				else
				{
					mAttachmentPoints[i].gameObject.SetActive(false);
				}
			}
			mPointContainerObj.transform.localPosition = mPointContainerObj.transform.localPosition + new Vector3((mAttachmentPoints.Length - mAttachmentObjList.Count) *7.5f ,0,0);

			TankItemInfo tankInfo = tkSys.GetTankItemInfo (mCurTankID);
			if (tankInfo != null)
			{
				// Unlike skins, a shell id has no default fallback.
				int shellId = tankInfo.iCurShell;
				for(int n = 0; n < mAttachmentObjList.Count; n ++)
				{
					UITankAttachmentItem tempItem = mAttachmentObjList[n].GetComponent<UITankAttachmentItem>();
					if(tempItem != null && tempItem.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL && tempItem.mShopItemInfo.mID == shellId)
					{
						mAttachmentPoints[n].spriteName = "diban_sc3";
						tankItemTra = mAttachmentObjList[n].transform;
					}
					else
					{
						mAttachmentPoints[n].spriteName = "diban_sc4";
					}
				}
			}
			else
			{
				tankItemTra = mAttachmentObjList.Count > 0 ? mAttachmentObjList[0].transform : null;
			}
		}
		UIGrid grid = mGrid.GetComponent<UIGrid> ();
		if (grid != null)
		{
			grid.enabled = true;
			// Enabling the grid lets it lay out the new children. onReposition then centres on
			// tankItemTra using the final positions.
			grid.onReposition = this.OnCenterCurItem;
		}
	}

	public void OnCenterCurItem()
	{
		UICenterOnChild child = mGrid.GetComponent<UICenterOnChild>();
		if (child != null)
		{
			child.CenterOn(tankItemTra);
		}
	}

	public void OnShellTabClick()
	{
		// Clicking the tab already shown does nothing. Switching passes a null callback, so the
		// existing onCenter handlers stay.
		if (mEnType != enShopTab.enShopTab_Shell)
		{
			SetDisplay(enShopTab.enShopTab_Shell,mCurTankID,null);
		}
	}

	public void OnSkinTabClick()
	{
		if (mEnType != enShopTab.enShopTab_Skin)
		{
			SetDisplay(enShopTab.enShopTab_Skin,mCurTankID,null);
		}
	}

	public void DestroyAttachmentObjList()
	{
		// Every child of mGrid is destroyed, including any that were never added to the list.
		mAttachmentObjList.Clear ();
		for (int i = 0; i < mGrid.transform.childCount; i++) 
		{
			GameObject itemObj = mGrid.transform.GetChild (i).gameObject;
			if (itemObj != null)
			{
				GameObject.Destroy(itemObj);
			}
		}
	}

	/// <summary>
	/// Highlights the skin entry whose id matches and recentres on it. With no match, every point
	/// is unhighlighted and the previous target is recentred.
	/// </summary>
	public void OnSelectSkin(int iSkinID)
	{
		for (int i = 0; i < mAttachmentObjList.Count; i++) 
		{
			UITankAttachmentItem item = mAttachmentObjList[i].GetComponent<UITankAttachmentItem>();
			if(item != null && item.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN && item.mShopItemInfo.mID == iSkinID)
			{
				mAttachmentPoints[i].spriteName = "diban_sc3";
				tankItemTra = mAttachmentObjList[i].transform;
			}
			else
			{
				mAttachmentPoints[i].spriteName = "diban_sc4";
			}
		}
		OnCenterCurItem();
	}

    public void OnSelectShell(int iShellID)
    {
		for (int i = 0; i < mAttachmentObjList.Count; i++) 
		{
			UITankAttachmentItem item = mAttachmentObjList[i].GetComponent<UITankAttachmentItem>();
			if(item != null && item.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL && item.mShopItemInfo.mID == iShellID)
			{
				mAttachmentPoints[i].spriteName = "diban_sc3";
				tankItemTra = mAttachmentObjList[i].transform;
			}
			else
			{
				mAttachmentPoints[i].spriteName = "diban_sc4";
			}
		}
		OnCenterCurItem();
    }


	/// <summary>
	/// Runs from UICenterOnChild.onCenter with the centred object. Matching here is by id only, not
	/// type, and only matching entries keep their buy collider active.
	/// </summary>
	public void HandleCenterOnCallBack(GameObject obj)
	{
		if (obj != null) 
		{
			UITankAttachmentItem item = obj.GetComponent<UITankAttachmentItem> ();
			if (item != null) 
			{
				int iSetId = item.mShopItemInfo.mID;
				for (int i = 0; i < mAttachmentObjList.Count; i++) 
				{
					UITankAttachmentItem tempItem = mAttachmentObjList [i].GetComponent<UITankAttachmentItem> ();
					if (tempItem != null && tempItem.mShopItemInfo.mID == iSetId) 
					{
						mAttachmentPoints [i].spriteName = "diban_sc3";
						tempItem.mBuyCollider.gameObject.SetActive (true);
					} 
					else 
					{
						mAttachmentPoints [i].spriteName = "diban_sc4";
						tempItem.mBuyCollider.gameObject.SetActive (false);
					}
				}
			}
		}
	}

	public void HandleItemClick(GameObject obj)
	{
		// Makes the clicked entry the centring target and centres on it right away.
		tankItemTra = obj.transform;
		OnCenterCurItem ();
	}

	void OnDestroy()
	{
		// Clearing onCenter drops every handler, including the callback passed into SetDisplay.
		// Clearing onReposition stops the grid from calling back into this destroyed script.
		UICenterOnChild child = mGrid.GetComponent<UICenterOnChild>();
		if (child != null)
		{
			child.onCenter = null;
		}

		UIGrid grid = mGrid.GetComponent<UIGrid> ();
		if (grid != null) {
			grid.onReposition = null;
		}

		mTankAttachmentItemPerfab = null;
		mGrid = null;
		mSpriteTab1 = null;
		mSpriteTab2 = null;
		mLabelTab1 = null;
		mLabelTab2 = null;
		mCenter = null;
		mAttachmentObjList.Clear ();
		mAttachmentObjList = null;
		for (int i = 0; i < mAttachmentPoints.Length; i++) 
		{
			mAttachmentPoints[i] = null;
		}
		mAttachmentPoints = null;
		mPointContainerObj = null;

		tankItemTra = null;
	}
}
