/*
 * Keeps a per-entity list of owned item entries. Counts are set by item ID, and an ID not yet in
 * the list becomes a new entry filled from the item table and localized text. Lookups scan the
 * list in order and stop at the first matching ID. Create binds the owning entity and empties the
 * list, so it comes before any other call. GetItemInfoList hands out the live list, so callers see
 * later updates and can change it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BagSystem : EntitySubSystem
{
    public BagSystem() { }

    /// <summary>
    /// Binds the owning entity and empties the list, so re-creating the subsystem drops earlier
    /// entries; always reports success.
    /// </summary>
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        mShopItemInfoList.Clear();
        return true;
    }

    public override void Release() { }

    public List<ShopItemInfo> GetItemInfoList()
    {
        return mShopItemInfoList;
    }

    /// <summary>
    /// Works as an upsert keyed by ID. An existing entry has its owned count overwritten, not added
    /// to, and any other ID is appended as a new entry. If the item table has no row for the ID,
    /// the new entry carries only its ID and count, with no name, price or icon.
    /// </summary>
    public void ChangeBagItemCount(int iID, int iCount)
    {
        bool bhave = false;
        for (int i = 0; i < mShopItemInfoList.Count; i++)
        {
            if (mShopItemInfoList[i].mID == iID)
            {
                bhave = true;
                mShopItemInfoList[i].mOwnCount = iCount;
                break;
            }
        }

        if (!bhave)
        {
            ShopItemInfo tmpShopItemInfo = new ShopItemInfo();
            tmpShopItemInfo.mID = iID;
            tmpShopItemInfo.mOwnCount = iCount;

            FenbeNex.ItemItem tmpItemItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(iID);
            if (tmpItemItem != null)
            {
                tmpShopItemInfo.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tmpItemItem.mNameLocID);
                tmpShopItemInfo.mDes = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tmpItemItem.mItemDesLocID);
                tmpShopItemInfo.mMoney = tmpItemItem.mGoldPrice.ToString();
                tmpShopItemInfo.mTextureIcon = tmpItemItem.mUIArtID;
                tmpShopItemInfo.mType = enTextureType.ITEM;
            }

            mShopItemInfoList.Add(tmpShopItemInfo);
        }
    }

    /// <summary>
    /// Copies the given list's references into the existing list. Later changes to the caller's
    /// list don't show here, but changes made to the shared entries do.
    /// </summary>
    public void SetBagContiner(List<ShopItemInfo> shopItemInfoList)
    {
        if (mShopItemInfoList != null)
        {
            mShopItemInfoList.Clear();
            mShopItemInfoList.AddRange(shopItemInfoList);
        }
    }

    /// <summary>
    /// Returns the owned count of the first entry with this ID, or 0 when no entry matches.
    /// </summary>
    public int GetSameItemCount(int iItemID)
    {
        int iCount = 0;
        for (int i = 0; i < mShopItemInfoList.Count; i++)
        {
            if (mShopItemInfoList[i].mID == iItemID)
            {
                iCount = mShopItemInfoList[i].mOwnCount;
                break;
            }
        }
        return iCount;
    }

    public ShopItemInfo GetItemInfo(int iItemID)
    {
        ShopItemInfo tmpItemInfo = null;
        for (int i = 0; i < mShopItemInfoList.Count; i++)
        {
            if (mShopItemInfoList[i].mID == iItemID)
            {
                tmpItemInfo = mShopItemInfoList[i];
                break;
            }
        }
        return tmpItemInfo;
    }

    /// <summary>
    /// Copies only mCount, not mOwnCount, onto the first entry with the same ID; an unknown ID
    /// changes nothing.
    /// </summary>
    public void ModifyBagContiner(ShopItemInfo shopItemInfo)
    {
        for (int i = 0; i < mShopItemInfoList.Count; i++)
        {
            if (mShopItemInfoList[i].mID == shopItemInfo.mID)
            {
                mShopItemInfoList[i].mCount = shopItemInfo.mCount;
                break;
            }
        }
    }

    private List<ShopItemInfo> mShopItemInfoList = new List<ShopItemInfo>();
}
