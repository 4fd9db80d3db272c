/*
 * Sends shop, purchase, chest and currency-exchange requests to the server and turns the replies
 * into cached shop lists and global events. Create registers OnShopSystemRecvPackage with
 * PBNetworkWrapper and a purchase handler with GlobalEventManager, and Release removes both. Each
 * Send method builds one CSMessage, and its reply arrives later in OnShopSystemRecvPackage, which
 * branches on iCmd. Shop query replies rebuild the per-tab entries in mShopItemInfoDic and then
 * raise EVENT_SHOP_QUERY_REFRESH, after which GetShopItemInfoList serves those entries. Purchase
 * and exchange replies refresh the actor's TankSystem assets and raise finish events.
 */
using UnityEngine;
using GSProto;
using System.Collections.Generic;

public class ShopSystem : EntitySubSystem
{ 
    /// <summary>
    /// Cleared in Create and at the start of each tank-tab reply; the tank branch appends its
    /// contents to the refresh event data.
    /// </summary>
    private List<GSProto.StoreItem> mTankShopItemInfoList = new List<StoreItem>();
    private List<ShopItemInfo> mVaultShopItemInfoList = new List<ShopItemInfo>();
	private List<StoreItem> mStoreItemList = new List<StoreItem>();
    /// <summary>
    /// Per-tab cache of the last CMD_QUERY_SHOP reply for that tab. Each reply puts a new list
    /// under the tab's key. A tab that has never been answered has no key, so GetShopItemInfoList
    /// returns an empty list for it.
    /// </summary>
    private Dictionary<enShopTab, List<ShopItemInfo>> mShopItemInfoDic = new Dictionary<enShopTab, List<ShopItemInfo>>();

    /// <summary>
    /// Sets the owning entity, clears the tank and vault lists, and registers the handlers. Each
    /// registration is preceded by its removal, so a second Create leaves one subscription on
    /// mRecvEvent instead of two; the -= does nothing when the handler is not attached. Always
    /// returns true.
    /// </summary>
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
		mTankShopItemInfoList.Clear();
		mVaultShopItemInfoList.Clear();
        PBNetworkWrapper.RemoveRecvEvent("OnShopSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(OnShopSystemRecvPackage);
        PBNetworkWrapper.AddRecvEvent("OnShopSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent += new PBNetworkWrapper.OnRecvPackage(OnShopSystemRecvPackage);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_PROCESSPURCHASE, HandleProcessPurchaseEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_PROCESSPURCHASE, HandleProcessPurchaseEvent);
        return true;
    }

    /// <summary>
    /// Undoes the registrations made in Create. The purchase handler is only unsubscribed when a
    /// GlobalEventManager instance exists, so Release does not call into a null manager.
    /// </summary>
    public override void Release()
    {   
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_PROCESSPURCHASE, HandleProcessPurchaseEvent);
        }
		PBNetworkWrapper.RemoveRecvEvent ("OnShopSystemRecvPackage");
		PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage (OnShopSystemRecvPackage);
    }

    void HandleProcessPurchaseEvent(int iEventID, object args)
    {
        
    }

	/// <summary>
	/// Asks for the top-up store list. The reply is handled under CMD_QUERY_STORELIST and raises
	/// EVENT_SHOP_QUERY_REFRESH with a copy of the store items.
	/// </summary>
	public void SendQueryStoreListRequest()
	{
        PBNetworkWrapper.SendData(new CSMessage
        {
            iCmd = (int)GAMECMD.CMD_QUERY_STORELIST
        }, false);
	}
    /// <summary>
    /// 按分页请求查询商店商品
    /// </summary>
    /// <param name="shopTab"></param>
    public void SendShopItemQuery(enShopTab shopTab)
    {
        // Top-up uses the store-list command. Skin, shell, tank and equipment send CMD_QUERY_SHOP
        // with the tab's own enum value as the type, which the reply handler compares back against
        // enShopTab. Any other tab sends nothing.
        if (shopTab == enShopTab.enShopTab_Topup)
        {
            SendQueryStoreListRequest();
        }
        else if (shopTab == enShopTab.enShopTab_Skin)
        {
            SendQueryShop((int)enShopTab.enShopTab_Skin);
        }
        else if (shopTab == enShopTab.enShopTab_Shell)
        {
            SendQueryShop((int)enShopTab.enShopTab_Shell);
        }
        else if (shopTab == enShopTab.enShopTab_Tank)
        {
            SendQueryShop((int)enShopTab.enShopTab_Tank);
        }
        else if (shopTab == enShopTab.enShopTab_Equip)
        {
            SendQueryShop((int)enShopTab.enShopTab_Equip);
        }
    }

    /// <summary>
    /// 按类型请求查询商店商品
    /// </summary>
    /// <param name="iType"></param>
    public void SendQueryShop(int iType)
    {
        // The reply arrives as CMD_QUERY_SHOP and fills mShopItemInfoDic only for a type equal to
        // the tank, skin, shell or equipment tab value. Other types still raise the refresh event
        // but cache nothing.
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_QUERY_SHOP;
        req.csQueryShop = new CMD_QUERY_SHOP_CS();
        req.csQueryShop.iType = iType;
        PBNetworkWrapper.SendData(req, false);
    }

	/// <summary>
	/// 请求购买商店商品
	/// </summary>
	/// <param name="iShopID"></param>
	public void SendBuyShopItemRequest(int iShopID, int iChestColumn = 0)
	{
        // iChestColumn defaults to 0. The reply is handled under CMD_BUY_SHOPITEM, which opens
        // chest rewards, refreshes assets, asks for the item bag and raises
        // EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH.
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_BUY_SHOPITEM;
        req.buyShopItem = new CMD_BUY_SHOPITEM_CS();
        req.buyShopItem.iShopID = iShopID;
        req.buyShopItem.iChestColumn = iChestColumn;
        PBNetworkWrapper.SendData(req, false);
	}

    /// <summary>
    /// 金钥匙开箱子
    /// </summary>
    /// <param name="iShopID"></param>
    public void SendUnLockChestRequest(int iShopID, int iIndex)
    {
        // The shop id is sent as iChestID together with the chest column. A successful
        // CMD_CHEST_COUNTDOWN reply makes TankSystem query assets again.
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_CHEST_COUNTDOWN;
        req.csChestCountdown = new CMD_CHEST_COUNTDOWN_CS();
        req.csChestCountdown.iChestID = iShopID;
        req.csChestCountdown.iChestColumn = iIndex;
        PBNetworkWrapper.SendData(req, false);
        // The network tip is shown only when a UILogin instance already exists; none is created
        // for it.
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }


    /// <summary>
    /// 钻石换金币道具
    /// </summary>
    /// <param name="iDiamondToGoldItemID"></param>
    public void SendElementChangeItemRequest(int iDiamondToGoldItemID, GSProto.enExchangeCommand change = enExchangeCommand.enExchange_DiamondToGold)
    {
        // For the default diamond-to-gold command only the request id is filled, and iCommand and
        // iGameRule are left as the new message holds them.
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_EXCHANGE_SOMETHING;
        req.csExchangeThing = new CMD_EXCHANGE_SOMETHING_CS();
        req.csExchangeThing.iReqID = iDiamondToGoldItemID;
        if (change != enExchangeCommand.enExchange_DiamondToGold)
        {
            req.csExchangeThing.iCommand = (int)change;
            // The game rule is 9 when the map mode is eBMD_Base and 10 otherwise. The reply's
            // iCommand and iGameRule are passed on in the finish event.
            req.csExchangeThing.iGameRule = (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base) ? 9 : 10;
        }
        PBNetworkWrapper.SendData(req, false);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// The entries of the last shop reply for the tank, skin, shell or equipment tab; with a tank
    /// id, only the skins of that tank.
    /// </summary>
    public List<ShopItemInfo> GetShopItemInfoList(enShopTab shopTab, int iTankID = 0)
    {
        // A new list is built on each call, so callers can change it without touching the cache. A
        // tab with no stored reply gives an empty list.
        List<ShopItemInfo> list = new List<ShopItemInfo>();
        List<ShopItemInfo> tabList;
        if (mShopItemInfoDic.TryGetValue(shopTab, out tabList))
        {
            for (int i = 0; i < tabList.Count; i++)
            {
                // The tank filter applies only to the skin tab with an id above 0; for other tabs
                // iTankID is ignored.
                if (iTankID > 0 && shopTab == enShopTab.enShopTab_Skin)
                {
                    FenbeNex.TankSkinItem skincfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(tabList[i].mID);
                    // Skins without a config entry are dropped along with those of other tanks.
                    // For example, with iTankID 3 only skins whose config has mTankID 3 are
                    // returned, in cache order.
                    if (skincfg == null || skincfg.mTankID != iTankID)
                    {
                        continue;
                    }
                }
                list.Add(tabList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// 请求查询每日商店
    /// </summary>

    public void SendQueryEveryDayShop()
    {
        // When its result is 0, the CMD_QUERY_EVERYDAY_SHOP reply is passed whole as the data of
        // EVENT_SHOP_QUERY_EVERYDAY_REFRESH.
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_QUERY_EVERYDAY_SHOP;
        PBNetworkWrapper.SendData(req, false);
    }

    /// <summary>
    /// Receives every package from PBNetworkWrapper and acts only on the commands below. Other
    /// commands pass every branch untouched. Most branches first hide the network tip that the Send
    /// methods may have shown.
    /// </summary>
    void OnShopSystemRecvPackage(GSProto.SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_BUY_PRODUCT)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            UINetTipsSgl.Hidden();
            // Success needs a reply body with result OK. The product id goes to IAPTools to finish
            // the pending purchase on either outcome, and the analytics event is sent only on
            // success.
            bool isOk = msg.scBuyProduct != null && msg.scBuyProduct.iResult == (int)enCommonResult.enCommonResult_OK;
            LMMonoSignleton<IAPTools>.GetInstance().FinishPendingPurchase(msg.scBuyProduct.strProductID, isOk);
            if (isOk)
            {
                LMMonoSignleton<AnalyticsManager>.GetInstance().Event("PurchaseFinish", msg.scBuyProduct.strProductID);
            }
            // Listeners get EVENT_BUY_PRODUCT_FINISH with the product id and the result, for
            // failures as well as successes.
            EventArgs_Buy_Product_Finish arg = new EventArgs_Buy_Product_Finish();
            arg.mProductID = msg.scBuyProduct.strProductID;
            arg.bIsOk = isOk;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUY_PRODUCT_FINISH, arg);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_BUY_RECEIPT)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            UINetTipsSgl.Hidden();
            // For receipts a result of 0 counts as success. Only the pending purchase is finished
            // here, and no event is raised.
            bool isOk = msg.scBuyReceipt != null && msg.scBuyReceipt.iResult == 0;
            LMMonoSignleton<IAPTools>.GetInstance().FinishPendingPurchase(msg.scBuyReceipt.strProductID, isOk);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_BUY_SHOPITEM)
        {
			if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate () != null) 
			{
				LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
			}
            // On a failed purchase only the tip is hidden: no event is raised and the bag is not
            // requested.
            if (msg.scBuyShopItem != null && msg.scBuyShopItem.iResult == 0)
            {
                LMMonoSignleton<AnalyticsManager>.GetInstance().Event("ShopBuy", msg.scBuyShopItem.iShopID.ToString());
                FenbeNex.ShopItem shopItemCfg = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(msg.scBuyShopItem.iShopID);
                if (shopItemCfg != null)
                {
                    FenbeNex.ItemItem itemCfg = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItemCfg.mItemID);
                    // Only the five chest item types open the chest view, after the message box is
                    // closed. The view shows the awards listed in the reply.
                    if (shopItemCfg.mItemType == (int)enWildShopItemType.enWildShopItemType_NORMALCHEST ||
                        shopItemCfg.mItemType == (int)enWildShopItemType.enWildShopItemType_GOLDCHEST ||
                        shopItemCfg.mItemType == (int)enWildShopItemType.enWildShopItemType_WOODCHEST ||
                        shopItemCfg.mItemType == (int)enWildShopItemType.enWildShopItemType_PRECIOUSCHEST ||
                        shopItemCfg.mItemType == (int)enWildShopItemType.enWildShopItemType_BLUECHEST)
                    {
                        UIMessageBoxSgl.PopHidden();
                        WildChestData data = new WildChestData();
                        data.enType = WildChestType.WildChestType_Normal;
                        data.awardUnits = msg.scBuyShopItem.szAwardList;
                        data.iShopID = shopItemCfg.mID;
                        LMMonoSignleton<WildChestSgl>.GetInstance().Open(data);
                    }
                }
                // The reply's assets update the actor's TankSystem. Without an actor or TankSystem
                // the update is skipped, and a missing assets block only logs an error.
                AccountAssets assets = msg.scBuyShopItem.updateAssets;
                if (assets != null)
                {
                    Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (mActor != null)
                    {
                        TankSystem tankSystem = mActor.GetSubSystem<TankSystem>();
                        if (tankSystem != null)
                        {
                            tankSystem.RefreshTankSystem(assets, false);
                        }
                    }
                }
                else
                {
                    Debug.LogError("msg.scBuyShopItem.updateAssets 为空!!!!!");
                }
                // After each successful purchase the item bag is requested again, with source 0,
                // so the bag reflects the server's state.
                CSMessage req = new CSMessage();
                req.iCmd = (int)GAMECMD.CMD_REQ_ITEMBAG_INFO;
                req.csReqItemBagInfo = new CMD_REQ_ITEMBAG_INFO_CS();
                req.csReqItemBagInfo.iSource = 0;
                PBNetworkWrapper.SendData(req, false);

                // shopType is set only when the shop config is found; without it the field keeps
                // the event's initial value.
                EventArgs_Buy_ShopItem_Finish arg = new EventArgs_Buy_ShopItem_Finish();
                arg.mShopID = msg.scBuyShopItem.iShopID;
                if(shopItemCfg != null)
                {
                    arg.shopType = (enWildShopItemType)shopItemCfg.mItemType;
                }
                arg.assets = msg.scBuyShopItem.updateAssets;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, arg);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_EXCHANGE_SOMETHING)
        {
            // The tip is hidden on every exchange reply, including failed ones and replies without
            // a body.
            if ((LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null))
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();

            if (msg.scExchangeThing != null)
            {
                if (msg.scExchangeThing.iResult == 0)
                {
                    // This is the same asset refresh as for shop purchases.
                    AccountAssets assets = msg.scExchangeThing.assets;
                    if (assets != null)
                    {
                        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                        if (mActor != null)
                        {
                            TankSystem tankSystem = mActor.GetSubSystem<TankSystem>();
                            if (tankSystem != null)
                            {
                                tankSystem.RefreshTankSystem(assets, false);
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("msg.scBuyShopItem.updateAssets 为空!!!!!");
                    }
                    // Listeners of EVENT_GLOBAL_REFRESH_PROPRERTY get diamond, gold and the
                    // kekedou count, which goes into mCocoaBeans.
                    if (assets != null)
                    {
                        int diamond = assets.iDiamond;
                        int gold = assets.iGold;
                        int kekedou = assets.iKekedou;
                        EventArgs_RefreshProperty refreshArgs = new EventArgs_RefreshProperty();
                        refreshArgs.mDiamond = diamond;
                        refreshArgs.mCocoaBeans = kekedou;
                        refreshArgs.mGold = gold;

                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, refreshArgs);
                    }
                    else
                    {
                        Debug.LogError("msg.scDiamond2Gold.assets 为空!!!!!");
                    }

                    // Exchanges are reported through the same finish event as shop purchases and
                    // are marked VAULT. The request id serves as the shop id, and the reply's
                    // command and game rule are passed along.
                    EventArgs_Buy_ShopItem_Finish finishArgs = new EventArgs_Buy_ShopItem_Finish();
                    finishArgs.mShopID = msg.scExchangeThing.iReqID;
                    finishArgs.shopType = enWildShopItemType.enWildShopItemType_VAULT;
                    finishArgs.command = msg.scExchangeThing.iCommand;
                    finishArgs.gameRule = msg.scExchangeThing.iGameRule;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, finishArgs);
                }
                else
                {
                    Debug.LogError("CMD_DIAMOND_TOGOLD 购买失败!!!!!");
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHEST_COUNTDOWN)
        {
            // A successful countdown reply only triggers a fresh asset query; the new state
            // arrives later through TankSystem.
            if ((msg.scChestCountdown != null) && (msg.scChestCountdown.iResult == 0))
            {
                Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                TankSystem tankSystem = mActor.GetSubSystem<TankSystem>();
                tankSystem.SendQueryAssetsRequest();
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_STORELIST)
        {     
            if ((msg.scStoreList != null))
            {
                // The store items are copied into a new list, so the event data does not share the
                // reply's list.
                EventArgs_ShopRefresh arg = new EventArgs_ShopRefresh();
                arg.data = new List<StoreItem>();
                arg.data.AddRange(msg.scStoreList.szStoreList);

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, arg);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_EVERYDAY_SHOP)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            // The whole reply goes to listeners, and a failed result raises nothing.
            if ((msg.scQueryEverydayShop != null) && (msg.scQueryEverydayShop.iResult == 0))
            {
                EventArgs_ShopEveryDayRefresh arg = new EventArgs_ShopEveryDayRefresh();
                arg.data = msg.scQueryEverydayShop;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_EVERYDAY_REFRESH, arg);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_SHOP)
        {
            if(LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if ((msg.scQueryShop != null) )
            {
                // Without an actor the reply is dropped before any cache changes, and no refresh
                // event is raised.
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (actor == null)
                {
                    return;
                }
                EventArgs_ShopRefresh arg = new EventArgs_ShopRefresh();
                arg.data = new List<StoreItem>();

                // iType is matched against the same enShopTab values that SendShopItemQuery sends.
                if (msg.scQueryShop.iType == (int)enShopTab.enShopTab_Tank)
                {
                    // Owned and unowned tank entries are sorted into temporary lists and kept for the
                    // tank tab, unowned first; the tank shop reads them with GetShopItemInfoList when the
                    // refresh event comes (mTankShopItemInfoList, of store items, stays empty).
                    mTankShopItemInfoList.Clear();
                    // Within the owned and the unowned group, entries keep the order the server
                    // sent.
                    List<GoodInfo> goodsList = msg.scQueryShop.szGoodList;
                    List<ShopItemInfo> tempUnownedList = new List<ShopItemInfo>();
                    List<ShopItemInfo> tempOwnedList = new List<ShopItemInfo>();
                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        // Goods without a shop config entry are skipped.
                        FenbeNex.ShopItem shopItemCfg = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(goodsList[i].iId);
                        if (shopItemCfg != null)
                        {
                            ShopItemInfo nItemInfo = new ShopItemInfo();
                            nItemInfo.mShopID = shopItemCfg.mID;
							nItemInfo.mID = shopItemCfg.mItemID;

                            // The cost string is split on '#'. The second field is parsed and cast
                            // to the currency unit, and the third is kept as the price text. An
                            // empty cost leaves both unset.
                            if (shopItemCfg.mShopCost != string.Empty)
                            {
                                string[] szcost = shopItemCfg.mShopCost.Split(new char[] { '#' });
                                nItemInfo.mEnMonetaryUnit = (enMonetaryUnitType)int.Parse(szcost[1]);
                                nItemInfo.mMoney = szcost[2];
                            }

                            // Tags are chosen in this order. A discount below 1 and not 0 marks a
                            // reduction; otherwise the new flag applies, then remaining seconds
                            // above 0 for a time limit, then the default tag. For example,
                            // discount 0.5 on price 100 gives mReductionNum 5 and mMoney "50".
                            if ((goodsList[i].discount < 1) && (goodsList[i].discount != 0))
                            {
                                nItemInfo.mShopTagType = enShopTagType.enShopTagType_Reduction;
                                nItemInfo.mReductionNum = (int)(goodsList[i].discount * 10);
                                nItemInfo.mMoney = ((int)(int.Parse(nItemInfo.mMoney) * goodsList[i].discount)).ToString();
                            }
                            else if (goodsList[i].bIsNew)
                            {
                                nItemInfo.mShopTagType = enShopTagType.enShopTagType_New;
                            }
                            else if (goodsList[i].iRemaindSec > 0)
                            {
                                nItemInfo.mShopTagType = enShopTagType.enShopTagType_TimeLimit;
                                // The remaining seconds are stored as received.
                                nItemInfo.mTimeLimitDay = goodsList[i].iRemaindSec;
                            }
                            else
                            {
                                nItemInfo.mShopTagType = enShopTagType.enShopTagType_Default;
                            }
                            nItemInfo.mCount = shopItemCfg.mCount;
                            // Only goods whose config type is TANK are kept on this tab; goods of
                            // other types are dropped.
                            if (shopItemCfg.mItemType == (int)(enShopItemType.enShopItemType_TANK))
                            {
                                nItemInfo.mType = enTextureType.TANK;
                                nItemInfo.mEnShopType = enShopItemType.enShopItemType_TANK;
                                // Icon, name and description come from the tank's default skin. If
                                // the tank config is missing, mOwnCount keeps its initial value.
                                FenbeNex.TankItem mCfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(nItemInfo.mID);
                                if (mCfg != null)
                                {
                                    FenbeNex.TankSkinItem skincfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mCfg.mTankDefaultSkinID);
                                    if (skincfg != null)
                                    {
                                        nItemInfo.mTextureIcon = skincfg.mUIArtName;
                                        nItemInfo.mName = LMMonoSignleton<LocManager>.GetInstance ().GetText ((enLanguage)skincfg.mNameLocID);
                                        nItemInfo.mDes = LMMonoSignleton<LocManager>.GetInstance ().GetText ((enLanguage)skincfg.mDesLocID);
                                    }
                                    TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
                                    // A missing TankSystem ends the whole handler, so the tank
                                    // cache is not replaced and no refresh event is raised.
                                    if (tankSystem == null)
                                    {
                                        return;
                                    }
                                    // The number of this tank the player owns decides whether the
                                    // entry goes to the owned or the unowned list.
                                    nItemInfo.mOwnCount = tankSystem.GetSameTankCount(nItemInfo.mID);
                                }

                                if (nItemInfo.mOwnCount > 0)
                                {
                                    tempOwnedList.Add(nItemInfo);
                                }
                                else
                                {
                                    tempUnownedList.Add(nItemInfo);
                                }
                            }
                        }
                    }

                    mShopItemInfoDic[enShopTab.enShopTab_Tank] = tempUnownedList;
                    // The owned entries are appended after the list is stored. The dictionary
                    // holds the same list object, so the cached tab sees them.
                    tempUnownedList.AddRange(tempOwnedList);
                    arg.data.AddRange(mTankShopItemInfoList);
                }
                else if (msg.scQueryShop.iType == (int)enShopTab.enShopTab_Skin)
                {
                    List<StoreItem> mSkinItemInfoList = new List<StoreItem>();
                    // The skin tab gets a new list for each reply.
                    mShopItemInfoDic[enShopTab.enShopTab_Skin] = new List<ShopItemInfo>();
                    List<GoodInfo> goodsList = msg.scQueryShop.szGoodList;
                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        FenbeNex.ShopItem shopItemCfg = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(goodsList[i].iId);
                        if (shopItemCfg != null)
                        {
                            // Goods whose item id has no skin config are skipped. Skin entries
                            // take icon and name from the skin config and use the TANK texture
                            // type.
                            FenbeNex.TankSkinItem skincfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(shopItemCfg.mItemID);
                            if (skincfg != null)
                            {
                                ShopItemInfo nItemInfo = new ShopItemInfo();
                                nItemInfo.mShopID = shopItemCfg.mID;
                                nItemInfo.mID = shopItemCfg.mItemID;

                                if (shopItemCfg.mShopCost != string.Empty)
                                {
                                    string[] szcost = shopItemCfg.mShopCost.Split(new char[] { '#' });
                                    nItemInfo.mEnMonetaryUnit = (enMonetaryUnitType)int.Parse(szcost[1]);
                                    nItemInfo.mMoney = szcost[2];
                                }

                                if ((goodsList[i].discount < 1) && (goodsList[i].discount != 0))
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Reduction;
                                    nItemInfo.mReductionNum = (int)(goodsList[i].discount * 10);
                                    nItemInfo.mMoney = ((int)(int.Parse(nItemInfo.mMoney) * goodsList[i].discount)).ToString();
                                }
                                else if (goodsList[i].bIsNew)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_New;
                                }
                                else if (goodsList[i].iRemaindSec > 0)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_TimeLimit;
                                    nItemInfo.mTimeLimitDay = goodsList[i].iRemaindSec;
                                }
                                else
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Default;
                                }
                                nItemInfo.mCount = shopItemCfg.mCount;
                                nItemInfo.mType = enTextureType.TANK;
                                nItemInfo.mEnShopType = enShopItemType.enShopItemType_SKIN;
                                nItemInfo.mTextureIcon = skincfg.mUIArtName;
                                nItemInfo.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)skincfg.mNameLocID);
                                mShopItemInfoDic[enShopTab.enShopTab_Skin].Add(nItemInfo);
                            }
                        }
                    }

                    arg.data.AddRange(mSkinItemInfoList);
                }
                else if (msg.scQueryShop.iType == (int)enShopTab.enShopTab_Shell)
                {
                    // Shell and equipment entries are kept for their tabs, as the skin entries are;
                    // the event data (store items) stays empty for these tabs.
                    List<ShopItemInfo> mShellItemInfoList = new List<ShopItemInfo>();
                    mShopItemInfoDic[enShopTab.enShopTab_Shell] = mShellItemInfoList;
                    List<GoodInfo> goodsList = msg.scQueryShop.szGoodList;
                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        FenbeNex.ShopItem shopItemCfg = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(goodsList[i].iId);
                        if (shopItemCfg != null)
                        {
                            // Goods whose item id has no shell config are skipped, and icon and
                            // name come from the shell config.
                            FenbeNex.TankShellItem shellitemcfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(shopItemCfg.mItemID);
                            if (shellitemcfg != null)
                            {
                                ShopItemInfo nItemInfo = new ShopItemInfo();
                                nItemInfo.mShopID = shopItemCfg.mID;
                                nItemInfo.mID = shopItemCfg.mItemID;

                                if (shopItemCfg.mShopCost != string.Empty)
                                {
                                    string[] szcost = shopItemCfg.mShopCost.Split(new char[] { '#' });
                                    nItemInfo.mEnMonetaryUnit = (enMonetaryUnitType)int.Parse(szcost[1]);
                                    nItemInfo.mMoney = szcost[2];
                                }

                                if ((goodsList[i].discount < 1) && (goodsList[i].discount != 0))
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Reduction;
                                    nItemInfo.mReductionNum = (int)(goodsList[i].discount * 10);
                                    nItemInfo.mMoney = ((int)(int.Parse(nItemInfo.mMoney) * goodsList[i].discount)).ToString();
                                }
                                else if (goodsList[i].bIsNew)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_New;
                                }
                                else if (goodsList[i].iRemaindSec > 0)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_TimeLimit;
                                    nItemInfo.mTimeLimitDay = goodsList[i].iRemaindSec;
                                }
                                else
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Default;
                                }
                                nItemInfo.mCount = shopItemCfg.mCount;
                                nItemInfo.mType = enTextureType.TANK;
                                nItemInfo.mEnShopType = enShopItemType.enShopItemType_SHELL;
                                nItemInfo.mTextureIcon = shellitemcfg.mUIArtName;
                                nItemInfo.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)shellitemcfg.mNameLocID);
                                mShellItemInfoList.Add(nItemInfo);
                            }
                        }
                    }
                }
                else if (msg.scQueryShop.iType == (int)enShopTab.enShopTab_Equip)
                {
                    List<ShopItemInfo> mEquipItemInfoList = new List<ShopItemInfo>();
                    // The equipment tab gets a new list for each reply before it is filled.
                    mShopItemInfoDic[enShopTab.enShopTab_Equip] = mEquipItemInfoList;
                    List<GoodInfo> goodsList = msg.scQueryShop.szGoodList;
                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        FenbeNex.ShopItem shopItemCfg = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(goodsList[i].iId);
                        if (shopItemCfg != null)
                        {
                            // Equipment goods are looked up as runes and skipped without a rune
                            // config. Icon and name come from the rune's mArtID and mName.
                            FenbeNex.RuneItem runeItemcfg = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(shopItemCfg.mItemID);
                            if (runeItemcfg != null)
                            {
                                ShopItemInfo nItemInfo = new ShopItemInfo();
                                nItemInfo.mShopID = shopItemCfg.mID;
                                nItemInfo.mID = shopItemCfg.mItemID;

                                if (shopItemCfg.mShopCost != string.Empty)
                                {
                                    string[] szcost = shopItemCfg.mShopCost.Split(new char[] { '#' });
                                    nItemInfo.mEnMonetaryUnit = (enMonetaryUnitType)int.Parse(szcost[1]);
                                    nItemInfo.mMoney = szcost[2];
                                }

                                if ((goodsList[i].discount < 1) && (goodsList[i].discount != 0))
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Reduction;
                                    nItemInfo.mReductionNum = (int)(goodsList[i].discount * 10);
                                    nItemInfo.mMoney = ((int)(int.Parse(nItemInfo.mMoney) * goodsList[i].discount)).ToString();
                                }
                                else if (goodsList[i].bIsNew)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_New;
                                }
                                else if (goodsList[i].iRemaindSec > 0)
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_TimeLimit;
                                    nItemInfo.mTimeLimitDay = goodsList[i].iRemaindSec;
                                }
                                else
                                {
                                    nItemInfo.mShopTagType = enShopTagType.enShopTagType_Default;
                                }
                                nItemInfo.mCount = shopItemCfg.mCount;
                                nItemInfo.mType = enTextureType.TANK;
                                nItemInfo.mEnShopType = enShopItemType.enShopItemType_EQUIP;
                                nItemInfo.mTextureIcon = runeItemcfg.mArtID;
                                nItemInfo.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)runeItemcfg.mName);
                                mEquipItemInfoList.Add(nItemInfo);
                            }
                        }
                    }
                }
                // Reached for any iType, unmatched ones included, unless the handler returned
                // early above. Listeners then read the rebuilt tab through GetShopItemInfoList.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, arg);
            }
            else
            {
                // A reply without a body leaves every cache as it was and raises no event.
                Debug.LogError("CMD_QUERY_SHOP 获取失败!!!!!");
            }
        }
    }
}
