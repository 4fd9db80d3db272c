/*
 * Builds and updates the shop panel. Open subscribes to the shop, payment, IAP and currency
 * events, fills the top-up, shop, diamond-to-gold and double-gold slots from ShopFactory lists,
 * asks ShopSystem for daily-shop and store-list data, and selects a tab. The server replies come
 * back as events that fill the hero slots, the gift panel and the store prices, so much of the
 * display is finished after Open returns. Top-up slots are filled by array index twice: first with
 * store item IDs, then with IAP Product data once the store controller is ready. When the event
 * manager still exists, OnDestroy removes each handler that Open added.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using FenbeNex;

public class WildShopScript : MonoBehaviour
{
    /// <summary>
    /// Slot i shows the i-th store item and later the i-th IAP product; slots past the end of
    /// either list are deactivated.
    /// </summary>
    public WildShopItemScript[] mTopUpItems;
    public WildShopItemScript[] mShopItems;
    /// <summary>
    /// Found again after a purchase by comparing each slot's shop ID string with the purchased ID,
    /// which picks the slot the gold animation starts from.
    /// </summary>
    public WildShopItemScript[] mDiamondToGoldItems;
    public WildShopItemScript mDoubleGoldItem;
    /// <summary>
    /// Filled only by the daily-shop reply. The number of visible card details is the smaller of
    /// this array's length and the reply's list count.
    /// </summary>
    public WildShopItemScript[] mBuyHeroItems;
    public UILabel mLabelSteel;
    public UILabel mLabelEnergy;
    public UILabel mLabelCardTimeCountDown;
    public UIScrollView view;
    public UILabel mLabelGold;
    public UILabel mLabelDiamond;

    public enType_HomeTap mEnTypes = enType_HomeTap.enType_HomeTap_Battle;

    /// <summary>
    /// Holds the tab request last passed to Open or sent by the shop-position event; JumpTo turns
    /// it into a page index.
    /// </summary>
    private enMessageGetMoreType mIsGetMore = enMessageGetMoreType.enType_Null;

    public GameObject mNormalObj;
    /// <summary>
    /// One panel serves the limited-time, new-player and general gift. HandleRefreshEvent chooses
    /// which one to show, and RefreshIAPItems writes the matching localized price into it.
    /// </summary>
    public WildNewPlayerGiftScript mNewPlayerGiftObj;
    public GameObject mNoPlayerGiftObj;

    /// <summary>
    /// Open can run again on a panel that is already built, because WildShopSgl calls it on every
    /// open. Each handler is therefore unsubscribed before it is subscribed, so repeated opens do
    /// not stack registrations.
    /// </summary>
    public void Open(enMessageGetMoreType isGetMore = enMessageGetMoreType.enType_Null)
    {
        mIsGetMore = isGetMore;

        //订阅IAP初始化事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_IAP_INIT, HandleIapInitEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_IAP_INIT, HandleIapInitEvent);
        //订阅购买商品完成事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopItemFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopItemFinishEvent);
        //订阅每日商店开启时间全局事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_EVERYDAY_REFRESH, HandleShopEveryDayRefresh);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_EVERYDAY_REFRESH, HandleShopEveryDayRefresh);
        //订阅支付完成全局事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUY_PRODUCT_FINISH, HandleBuyProductFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUY_PRODUCT_FINISH, HandleBuyProductFinishEvent);
        //订阅商店道具买完后，刷新，防止再次点击购买
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleRefreshShopPostionEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleRefreshShopPostionEvent);
        //订阅刷新首充礼包显示
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleRefreshEvent);

        //监听资产刷新事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);

        //初始化每个productID
        var sItems = LMMonoSignleton<ShopFactory>.GetInstance().GetAllStoreItemList();
        // This loop runs over the slots. For example, 6 slots and 4 store items fill slots 0–3 and
        // deactivate slots 4 and 5. Store items past the slot count are not shown.
        for (int i = 0; i < mTopUpItems.Length; ++i)
        {
            if(i<sItems.Count)
            {
                mTopUpItems[i].SetDisplay(sItems[i].mID, enWildShopItemType.enWildShopItemType_TopUp);
            }
            else
            {
                mTopUpItems[i].gameObject.SetActive(false);
            }
            
        }

        //检查是否需要初始化IAP
        if (LMMonoSignleton<IAPTools>.GetInstance().IsReady())
        {
            // The store controller is ready, so localized prices replace the store item IDs right
            // away.
            RefreshIAPItems();
        }
        else
        {
            // Otherwise the price refresh waits for EVENT_IAP_INIT. HandleIapInitEvent runs it
            // only when the init reports success, so a failed init leaves the store item IDs on
            // display.
            LMMonoSignleton<IAPTools>.GetInstance().Init();
        }

        //初始化所有购物车显示
        var shopItems = LMMonoSignleton<ShopFactory>.GetInstance().GetAllShopItemList();
        // This loop runs over the data instead. Entries past the slot count are ignored, and slots
        // past the list are left untouched rather than deactivated.
        for (int i = 0; i < shopItems.Count; ++i)
        {
            if (i < mShopItems.Length)
            {
                mShopItems[i].SetDisplay(shopItems[i].mID.ToString(), enWildShopItemType.enWildShopItemType_Buy);
            }
        }
        //初始化钻石兑换黄金项
        var diamondToGoldItems = LMMonoSignleton<ShopFactory>.GetInstance().GetAllDiamondToGoldItemList();
        for (int i = 0; i < diamondToGoldItems.Count; ++i)
        {
            if (i < mDiamondToGoldItems.Length)
            {
                // The VAULT type marks these slots. HandleBuyShopItemFinishEvent uses that type to
                // decide when to play the gold animation.
                mDiamondToGoldItems[i].SetDisplay(diamondToGoldItems[i].mID.ToString(), enWildShopItemType.enWildShopItemType_VAULT);
            }
        }
        // Uses a fixed ID. The same call repeats after every shop purchase to refresh this slot.
        mDoubleGoldItem.SetDisplay("44", enWildShopItemType.enWildShopItemType_DoubleGold);

        // Set on all four currency labels before HandleCurrencyRefreshEvent writes numbers into
        // them.
        mLabelGold.mForceNoArabic = true;
        mLabelDiamond.mForceNoArabic = true;
        mLabelSteel.mForceNoArabic = true;
        mLabelEnergy.mForceNoArabic = true;

        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            ShopSystem pShopSystem = pActor.GetSubSystem<ShopSystem>();
            if (pShopSystem != null)
            {
                // The reply is handled by HandleShopEveryDayRefresh. With no actor or no
                // ShopSystem, nothing is requested and the hero slots stay as the prefab left
                // them.
                pShopSystem.SendQueryEveryDayShop();
            }
        }

        // Hides the gift panel until HandleRefreshEvent decides to show it again.
        SetNewPlayerGift();

        // The default event ID 0 makes every label jump to the current value without the counting
        // animation.
        HandleCurrencyRefreshEvent();
        //处理成就达成界面点击的跳转
        JumpTo(isGetMore);
    }

    /// <summary>
    /// Needs an LMTabControlScript on the same GameObject. Piece selects page 1, SkillPiece and
    /// Chest select 2, Gold selects 3, Diamond selects 4, and anything else, including enType_Null,
    /// selects 0.
    /// </summary>
    void JumpTo(enMessageGetMoreType isGetMore = enMessageGetMoreType.enType_Null)
    {
        var tab = GetComponent<LMTabControlScript>();
        switch (isGetMore)
        {
            case enMessageGetMoreType.enType_Piece:
                {
                    tab.SelectPage(1);
                }
                break;
            case enMessageGetMoreType.enType_SkillPiece:
            case enMessageGetMoreType.enType_Chest:
                {
                    tab.SelectPage(2);
                }
                break;
            case enMessageGetMoreType.enType_Gold:
                {
                    tab.SelectPage(3);
                }
                break;
            case enMessageGetMoreType.enType_Diamond:
                {
                    tab.SelectPage(4);
                }
                break;
            default:
                {
                    tab.SelectPage(0);
                }
                break;                
        }
    }

    /// <summary>
    /// Returns without changes if there is no controller, no product collection or no product
    /// array. Otherwise it fills the top-up slots and then prices the gift panel.
    /// </summary>
    void RefreshIAPItems()
    {
        IStoreController pStoreController = LMMonoSignleton<IAPTools>.GetInstance().GetStoreController();
        if (pStoreController != null)
        {
            ProductCollection products = pStoreController.products;

            Product[] allproducts = null;
            if (products != null)
            {
                allproducts = products.all;
            }
            if (allproducts == null)
            {
                return;
            }

            // Matching is by position, not by ID: slot i receives products.all[i]. The slot order
            // therefore follows the order in which the controller lists its products, and slots
            // past the product count are hidden.
            for (int i = 0; i < mTopUpItems.Length; ++i)
            {
                if (i < allproducts.Length)
                {
                    Debug.Log(allproducts[i].metadata.localizedTitle + "|" + allproducts[i].metadata.localizedPriceString + "|" + allproducts[i].metadata.localizedDescription + "|" + allproducts[i].metadata.isoCurrencyCode);
                    mTopUpItems[i].SetStoreDisplay(allproducts[i]);
                }
                else
                {
                    mTopUpItems[i].gameObject.SetActive(false);
                }
                    
            }

            // Looks up each product ID in ShopFactory and stops at the first product whose store
            // item has the same mID as the gift panel's item. If the panel has no item, or nothing
            // matches, no price is written.
            for (int i = 0; i < allproducts.Length; ++i)
            {
                //更新首充礼包价格
                var sStoreItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(allproducts[i].definition.id);
                if (sStoreItem != null && mNewPlayerGiftObj.GetStoreItem() != null && 
                    sStoreItem.mID == mNewPlayerGiftObj.GetStoreItem().mID)
                {
                    mNewPlayerGiftObj.SetPrice(allproducts[i].metadata.localizedPriceString);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Does nothing without an actor or player data. Otherwise it requests the store list and hides
    /// both gift objects, and only HandleRefreshEvent shows the gift panel again.
    /// </summary>
    void SetNewPlayerGift()
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            PlayInfoData pData = pActor.GetPlayInfoData();
            if (pData != null)
            {
                if (pActor != null)
                {
                    ShopSystem pShopSystem = pActor.GetSubSystem<ShopSystem>();
                    if (pShopSystem != null)
                    {
                        pShopSystem.SendQueryStoreListRequest();
                    }
                }
                mNewPlayerGiftObj.gameObject.SetActive(false);
                mNoPlayerGiftObj.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Only a successful init refreshes the slots. On failure the top-up slots keep the store item
    /// IDs written by Open.
    /// </summary>
    private void HandleIapInitEvent(int iEventID, object args)
    {
        if (((EventArgs_IAP_Init)args).mSuccess)
        {
            RefreshIAPItems();
        }
    }

    /// <summary>
    /// GetDscTimeBySecond formats iShopLeftTime, a count of seconds, for the countdown label. Hero
    /// slots are filled by index with the product ID and the already-bought flag. A reply with null
    /// data changes nothing.
    /// </summary>
    private void HandleShopEveryDayRefresh(int iEventID, object args)
    {
        EventArgs_ShopEveryDayRefresh tArgs = (EventArgs_ShopEveryDayRefresh)args;
        if (tArgs.data != null)
        {
            mLabelCardTimeCountDown.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(tArgs.data.iShopLeftTime);
            for (int i = 0; i < mBuyHeroItems.Length; ++i)
            {
                if (i < tArgs.data.szShopList.Count)
                {
                    mBuyHeroItems[i].SetDisplay(tArgs.data.szShopList[i].iProductID.ToString(), enWildShopItemType.enWildShopItemType_Hero, tArgs.data.szShopList[i].bAlreadyBuy);
                    mBuyHeroItems[i].mCardDetailObj.SetActive(true);
                }
                else
                {
                    // Slots past the reply's list hide only their card detail object, not the
                    // whole slot.
                    mBuyHeroItems[i].mCardDetailObj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Handles every finished shop purchase: shows a three-second success tip, plays a gold
    /// animation for VAULT purchases, and then refreshes the double-gold slot, the daily shop and
    /// the gift panel.
    /// </summary>
    private void HandleBuyShopItemFinishEvent(int iEventID, object args)
    {
        LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUYITEM_SUCCESSTIP), null, 3f);
        //黄金兑换钻石项播放动画，在这里触发，走UI飞的动画
        EventArgs_Buy_ShopItem_Finish tArgs = (EventArgs_Buy_ShopItem_Finish)args;
        // The slot is found by turning mShopID into a string and comparing it with each slot's ID.
        // The slot whose ID is "1" passes 10 to the animation, and any other slot passes 15. Both
        // fly from the slot to the gold label.
        if (tArgs.shopType == enWildShopItemType.enWildShopItemType_VAULT)
        {
            // The lookup only gates the animation: if ShopFactory does not know the ID, no
            // animation plays, but the refreshes below still run.
            FenbeNex.DiamondToGoldItem sDiamondToGoldItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(tArgs.mShopID);
            if (sDiamondToGoldItem != null)
            {
                for (int i = 0; i < mDiamondToGoldItems.Length; ++i)
                {
                    if (mDiamondToGoldItems[i].GetShopID() == tArgs.mShopID.ToString())
                    {
                        if (mDiamondToGoldItems[i].GetShopID() == "1")
                        {
                            LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mDiamondToGoldItems[i].transform, mLabelGold.transform ,null,150,50);
                        }
                        else
                        {
                            LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 15, mDiamondToGoldItems[i].transform, mLabelGold.transform, null, 150, 50);
                        }
                        break;
                    }
                }               
            }
        }

        mDoubleGoldItem.SetDisplay("44", enWildShopItemType.enWildShopItemType_DoubleGold);
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            ShopSystem pShopSystem = pActor.GetSubSystem<ShopSystem>();
            if (pShopSystem != null)
            {
                pShopSystem.SendQueryEveryDayShop();
            }
        }
        SetNewPlayerGift();
    }

    /// <summary>
    /// Sent when the main tab asks for a shop section. The requested type is stored and the
    /// matching page is selected at once.
    /// </summary>
    private void HandleRefreshShopPostionEvent(int iEventID, object args)
    {
        EventArgs_MainTap_ChangeEnType tArgs = (EventArgs_MainTap_ChangeEnType)args;
        mIsGetMore = tArgs.enShopType;
        JumpTo(mIsGetMore);
    }

    /// <summary>
    /// Plays the diamond animation from the top-up slot whose shop ID equals the purchased product
    /// ID. A failed purchase, or an ID that matches no slot, plays nothing.
    /// </summary>
    private void HandleBuyProductFinishEvent(int iEventID, object args)
    {
        EventArgs_Buy_Product_Finish tArgs = (EventArgs_Buy_Product_Finish)args;
        //播动画飞
        if (tArgs.bIsOk)
        {
            //购买钻石播放飞金币动画
            for (int i = 0; i < mTopUpItems.Length; ++i)
            {
                if (mTopUpItems[i].GetShopID() == tArgs.mProductID)
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mTopUpItems[i].transform, mLabelDiamond.transform, null, 150, 50);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Picks one gift in priority order. First comes the first entry with iRemaindSec &gt; 0, shown
    /// as a limited-time gift. If there is none, the new-player gift is shown when it has not been
    /// taken. Otherwise the "pack3" general gift is shown. For example, entries with 0, 3600 and
    /// 120 seconds choose the second entry, with 3600.
    /// </summary>
    private void HandleRefreshEvent(int iEventID, object args)
    {
        EventArgs_ShopRefresh tDatas = (EventArgs_ShopRefresh)args;
        
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            PlayInfoData pData = pActor.GetPlayInfoData();
            // An empty list or missing player data hides the panel. With no actor, the panel is
            // left as it was.
            if (pData != null && tDatas.data.Count>0)
            {
                FenbeNex.StoreItem sShowShopItem = null;
                bool bIsShowLimit = false;
                int iTimeLimit = 0;
                for (int i = 0; i < tDatas.data.Count; ++i)
                {
                    if (tDatas.data[i].iRemaindSec > 0)
                    {
                        bIsShowLimit = true;
                        iTimeLimit = tDatas.data[i].iRemaindSec;
                        sShowShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(tDatas.data[i].strProductID);
                        break;
                    }
                }

                //限时大礼包
                if (bIsShowLimit && sShowShopItem != null)
                {
                    // The search stops at the first positive entry. If ShopFactory does not know
                    // that ID, later limited entries are not tried, and the choice falls through
                    // to the new-player and general gift checks.
                    mNewPlayerGiftObj.SetDisplayLimitTime(sShowShopItem, iTimeLimit);
                    mNewPlayerGiftObj.gameObject.SetActive(true);
                }
                //新手礼包
                else if (pData.bIsGetNewPlayerGiftBag == false)
                {
                    mNewPlayerGiftObj.SetDisplay();
                    mNewPlayerGiftObj.gameObject.SetActive(true);
                }
                else
                {
                    //通用礼包
                    string sID = "pack3";
                    for (int i = 0; i < tDatas.data.Count; ++i)
                    {
                        // Full product IDs are shortened before they are compared with the short
                        // key. If no entry matches, the panel's active state is not changed.
                        string sKey = IAPTools.productIDToShort(tDatas.data[i].strProductID);
                        if (sKey == sID)
                        {
                            sShowShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(sKey);
                            if (sShowShopItem != null)
                            {
                                mNewPlayerGiftObj.SetDisplayGeneral(sShowShopItem);
                                mNewPlayerGiftObj.gameObject.SetActive(true);
                                break;
                            }
                        }
                            
                    }
                }
            }
            else
            {
                mNewPlayerGiftObj.gameObject.SetActive(false);
            }
        }
        // Runs in every case, so a gift panel that may have just received a new store item gets
        // its localized price.
        RefreshIAPItems();
    }

    public void HiddenClick()
    {
        // The shop closes only if popping its entry from the UI stack succeeds.
        WildShopSgl.PopHidden();
    }

    /// <summary>
    /// When iEventID is 0 (the direct call from Open), or while a WildChestSgl instance exists,
    /// each label is set at once. Otherwise it counts up to the new value with a sound. Steel
    /// (mIron) and energy (mSource) use the coin sound. Labels without WildNumAnimationScript are
    /// left unchanged.
    /// </summary>
    void HandleCurrencyRefreshEvent(int iEventID = 0, object args = null)
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            PlayInfoData pData = pActor.GetPlayInfoData();
            if (pData != null)
            {
                WildNumAnimationScript sNumAnimationScript = mLabelGold.GetComponent<WildNumAnimationScript>();
                if (sNumAnimationScript != null)
                {
                    if (iEventID == 0 || LMMonoSignleton<WildChestSgl>.GetInstanceWithoutCreate() != null)
                    {
                        sNumAnimationScript.SetCurNum(pData.mGold);
                    }
                    else
                    {
                        sNumAnimationScript.SetNum(pData.mGold, enSound.KEY_COIN);
                    }
                }

                sNumAnimationScript = mLabelDiamond.GetComponent<WildNumAnimationScript>();
                if (sNumAnimationScript != null)
                {
                    if (iEventID == 0 || LMMonoSignleton<WildChestSgl>.GetInstanceWithoutCreate() != null)
                    {
                        sNumAnimationScript.SetCurNum(pData.mDiamond);
                    }
                    else
                    {
                        sNumAnimationScript.SetNum(pData.mDiamond, enSound.KEY_GEM);
                    }
                }

                sNumAnimationScript = mLabelSteel.GetComponent<WildNumAnimationScript>();
                if (sNumAnimationScript != null)
                {
                    if (iEventID == 0 || LMMonoSignleton<WildChestSgl>.GetInstanceWithoutCreate() != null)
                    {
                        sNumAnimationScript.SetCurNum(pData.mIron);
                    }
                    else
                    {
                        sNumAnimationScript.SetNum(pData.mIron, enSound.KEY_COIN);
                    }
                }

                sNumAnimationScript = mLabelEnergy.GetComponent<WildNumAnimationScript>();
                if (sNumAnimationScript != null)
                {
                    if (iEventID == 0 || LMMonoSignleton<WildChestSgl>.GetInstanceWithoutCreate() != null)
                    {
                        sNumAnimationScript.SetCurNum(pData.mSource);
                    }
                    else
                    {
                        sNumAnimationScript.SetNum(pData.mSource, enSound.KEY_COIN);
                    }
                }
            }
        }
    }

    private void OnDestroy()
    {
        // Checking with GetInstanceWithoutCreate means a missing manager is not created during
        // teardown. The calls inside run only after this check has shown that the instance exists.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_IAP_INIT, HandleIapInitEvent);
            //取消订阅购买商品完成事件
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopItemFinishEvent);
            //取消订阅每日商店开启时间全局事件
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_EVERYDAY_REFRESH, HandleShopEveryDayRefresh);
            //取消订阅支付完成全局事件
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUY_PRODUCT_FINISH, HandleBuyProductFinishEvent);
            //取消订阅商店道具买完后的刷新事件
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleRefreshShopPostionEvent);
            //取消订阅刷新首充礼包显示
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleRefreshEvent);
        }

        // Array elements are cleared one by one before each array field is cleared.
        for (int i = 0; i < mTopUpItems.Length; ++i)
        {
            mTopUpItems[i] = null;
        }
        mTopUpItems = null;

        for (int i = 0; i < mShopItems.Length; ++i)
        {
            mShopItems[i] = null;
        }
        mShopItems = null;

        for (int i = 0; i < mDiamondToGoldItems.Length; ++i)
        {
            mDiamondToGoldItems[i] = null;
        }
        mDiamondToGoldItems = null;

        mDoubleGoldItem = null;

        for (int i = 0; i < mBuyHeroItems.Length; ++i)
        {
            mBuyHeroItems[i] = null;
        }
        mBuyHeroItems = null;

        mLabelCardTimeCountDown = null;
        mNormalObj = null;
        mNewPlayerGiftObj = null;

        mLabelGold = null;
        mLabelDiamond = null;
        mLabelSteel = null;
        mLabelEnergy = null;
    }
}
