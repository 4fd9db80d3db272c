/*
 * Indexes the Shop, Store and DiamondToGold tables and answers shop lookups for items, store
 * products and currency icons. Store rows are rewritten with IAPTools.productIDToStore and keyed
 * by IAPTools.productIDToShort, and GetStoreItem(string) converts its key the same way so that it
 * matches. Initlize must run before any lookup. The two comparers at the end order ShopItemInfo
 * entries, one by id and one by amount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShopFactory :  LMMonoSignleton<ShopFactory>
{

    private Dictionary<int, FenbeNex.ShopItem> mShopItemDic = new Dictionary<int, FenbeNex.ShopItem>();
    private Dictionary<string , FenbeNex.StoreItem> mStoreItemDic = new Dictionary<string, FenbeNex.StoreItem>();
    private Dictionary<int, FenbeNex.DiamondToGoldItem> mDiamondToGoldItemDic = new Dictionary<int, FenbeNex.DiamondToGoldItem>();
    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Shop, FenbeNex.ShopItem>("Shop", false, true);
        List<FenbeNex.ShopItem> shopList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.ShopItem>();
        if (shopList != null)
        {
            for (int i = 0; i < shopList.Count; ++i)
            {
                mShopItemDic[shopList[i].mID] = shopList[i];
            }
        }
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Store , FenbeNex.StoreItem>("Store", false, true);
        List<FenbeNex.StoreItem> storeList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.StoreItem>();
        if ( storeList != null )
        {
            for ( int i = 0 ; i < storeList.Count ; ++i )
            {
                // The row's mID is overwritten in place, so later readers of the row see the
                // converted id, while the dictionary key is the short form of that id.
                storeList[i].mID = IAPTools.productIDToStore( storeList[ i ].mID );
                string sid = IAPTools.productIDToShort( storeList[ i ].mID );
                mStoreItemDic[ sid ] = storeList[ i ];
            }
        }
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.DiamondToGold, FenbeNex.DiamondToGoldItem>("DiamondToGold", false, true);
        List<FenbeNex.DiamondToGoldItem> ModelList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.DiamondToGoldItem>();
        if (ModelList != null)
        {
            for (int i = 0; i < ModelList.Count; ++i)
            {
                mDiamondToGoldItemDic[ModelList[i].mID] = ModelList[i];
            }
        }
    }

    /// <summary>
    /// Scans every shop row for the first one with both the given item type and the given item id,
    /// and returns null if none matches.
    /// </summary>
    public FenbeNex.ShopItem GetShopItemByItemID( int iItemID ,enShopItemType enType)
    {
        FenbeNex.ShopItem itemInfo = null;
        List<FenbeNex.ShopItem> lstShop = new List<FenbeNex.ShopItem>(mShopItemDic.Values);
        for ( int i = 0; i < lstShop.Count; i++ )
        {
            if ( lstShop[i].mItemType == (int)enType && lstShop[i].mItemID == iItemID )
            {
                itemInfo = lstShop[i];
                break;
            }
        }
        return itemInfo;
    }

    /// <summary>
    /// Same scan without the type check, so an item sold under several types returns whichever
    /// matching row the dictionary enumerates first.
    /// </summary>
    public FenbeNex.ShopItem GetShopItemByItemID( int iItemID )
    {
        FenbeNex.ShopItem itemInfo = null;
        List<FenbeNex.ShopItem> lstShop = new List<FenbeNex.ShopItem>( mShopItemDic.Values );
        for ( int i = 0 ; i < lstShop.Count ; i++ )
        {
            if ( lstShop[ i ].mItemID == iItemID  )
            {
                itemInfo = lstShop[ i ];
                break;
            }
        }
        return itemInfo;

    }

    public FenbeNex.ShopItem GetShopItem( int iID )
    {
        FenbeNex.ShopItem item = null;
        if ( mShopItemDic.ContainsKey( iID ) )
        {
            mShopItemDic.TryGetValue( iID , out item );
        }
        return item;
    }
    public List<FenbeNex.ShopItem> GetAllShopItemList()
    {
        var list = new List<FenbeNex.ShopItem>(mShopItemDic.Values);

        return list;
    }

    public List<FenbeNex.DiamondToGoldItem> GetAllDiamondToGoldItemList()
    {
        var list = new List<FenbeNex.DiamondToGoldItem>(mDiamondToGoldItemDic.Values);

        return list;
    }

    /// <summary>
    /// Looks up the DiamondToGold table by id, whatever the method name says, and returns null for
    /// an unknown id.
    /// </summary>
    public FenbeNex.DiamondToGoldItem GetStoreItem(int iID)
    {
        FenbeNex.DiamondToGoldItem item = null;
        if (mDiamondToGoldItemDic.ContainsKey(iID))
        {
            mDiamondToGoldItemDic.TryGetValue(iID, out item);
        }
        return item;
    }

    public List<FenbeNex.StoreItem> GetAllStoreItemList()
    {
        var list = new List<FenbeNex.StoreItem>( mStoreItemDic.Values );

        return list;
    }

    public FenbeNex.StoreItem GetStoreItem( string strKey)
    {
        string sKey = IAPTools.productIDToShort( strKey );
        FenbeNex.StoreItem item = null;
        if ( mStoreItemDic.ContainsKey( sKey ) )
        {
            mStoreItemDic.TryGetValue( sKey , out item );
        }
        return item;
    }

    /// <summary>
    /// Gold and CocoaBeans have their own sprite names; every other unit falls back to the gems
    /// sprite.
    /// </summary>
    public  string GetStrMonetarySprite( enMonetaryUnitType enType )
    {
        string strName = string.Empty;
        if ( enType == enMonetaryUnitType.enMonetaryUnitType_Gold )
            strName = "ic_coins4";
        else if ( enType == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans )
            strName = "ico_kekedou";
        else
            strName = "ic_gems4";
        return strName;
    }

    /// <summary>
    /// Rounds up the seconds divided by the KEY_DIAMOND_TIME global, adding one for any remainder.
    /// With a setting of 60, 125 seconds gives 2 with remainder 5, so the cost is 3; 0 seconds
    /// costs 0.
    /// </summary>
    public int GetNeedDiamondValue(int iChestLeftSec)
    {
        //计算多少时间一个道具
        int iValue = iChestLeftSec / ( int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_DIAMOND_TIME)));
        if ( iChestLeftSec % int.Parse( LMMonoSignleton<PlayerFactory>.GetInstance( ).GetGlobalValue( enGlobal.KEY_DIAMOND_TIME ) ) > 0 )
            iValue++;
        return iValue;
    }

}

/// <summary>
/// The parameters are named in reverse, so a is the second argument. Nulls sort after non-null
/// entries, and non-null entries go in ascending mID order, so ids 7 and 3 put 3 first. With no
/// local actor, every non-null pair compares as 1.
/// </summary>
public class CompareShopItemInfoByOwn : System.Collections.Generic.IComparer<ShopItemInfo>
{
    public int Compare(ShopItemInfo b, ShopItemInfo a)
    {
        if (a == null)
        {
            if (b == null)
                return 0;
            return -1;
        }

        if (b == null)
        {
            return 1;
        }

        Actor ActorSelf = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if ( ActorSelf == null )
            return 1; 
        if ( a.mID > b.mID )
            return -1;

        return a.mID == b.mID ? 0 : 1;
    }
}

/// <summary>
/// Uses the same null and actor handling as above but orders by ascending mAmount; equal amounts
/// return 1 rather than 0.
/// </summary>
public class CompareTopUpShopItemInfoByOwn : System.Collections.Generic.IComparer<ShopItemInfo>
{
    public int Compare( ShopItemInfo b , ShopItemInfo a )
    {
        if ( a == null )
        {
            if ( b == null )
                return 0;
            return -1;
        }

        if ( b == null )
        {
            return 1;
        }

        Actor ActorSelf = LMMonoSignleton<GameManager>.GetInstance( ).GetActor( );
        if ( ActorSelf == null )
            return 1;

        if ( a.mAmount > b.mAmount )
            return -1;

        return 1;
    }
}
