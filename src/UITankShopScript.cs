/*
 * Runs the tank shop window: Open subscribes to the buy-finished, pay-callback and shop-refresh
 * events, sets up the tabs and grid, and asks ShopSystem for the items of the chosen tab. Asking
 * and showing are split. SetDisplay and tab changes only send a query, and the grid is refilled
 * when the refresh event arrives and HandleShopRefreshEvent reads ShopSystem's list for the
 * current tab. A finished purchase or payment shows a success tip and queries again. OnDestroy
 * removes the subscriptions and the grid and tab handlers.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITankShopScript : MonoBehaviour
{
    public UIProperty mUIProperty;
    public UITabList mTabList;
    public UITextureInfo mTextureBg;
    public LMGridScript mGrid;
    public UIScrollView mScrollView;

    /// <summary>
    /// The current tab decides both which list SetDisplay queries and which list
    /// HandleShopRefreshEvent reads, so both work on the same tab.
    /// </summary>
    enShopTab mShopTab;
    /// <summary>
    /// The rows the grid shows; HandleSetCell indexes into this list by cell position.
    /// </summary>
    private List<ShopItemInfo> mShopItemInfoList = new List<ShopItemInfo>();
    private Vector3 startPos;
    void Start()
    {
        
    }

    public void Open(enShopTab shopTab)
    {
        // Each handler is removed before it is added, so calling Open again does not register it
        // twice and run it twice per event.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_U9SDK_PAYCALLBACK, HandleU9payEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_U9SDK_PAYCALLBACK, HandleU9payEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleShopRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleShopRefreshEvent);

        mTextureBg.SetDisplay("bj_1", false, null);

        mGrid.onSetCell -= HandleSetCell;
        mGrid.onSetCell += HandleSetCell;

        mTabList.onTabDelegate -= HandleTabEvent;
        mTabList.onTabDelegate += HandleTabEvent;
        // These five IDs are handed to the tab list as given; the tab chosen later arrives in
        // HandleTabEvent as an int and is cast to enShopTab.
        int[] iTabList = { 206, 207, 208, 209, 1198 };
        mTabList.SetTabList(iTabList);

        mShopTab = shopTab;
        mTabList.SetDisplay((int)mShopTab);

        startPos = mScrollView.transform.localPosition - new Vector3(0, 50f, 0);
        SetDisplay();

		// ScrollToTop runs by name through Invoke 0.1 seconds after Open, so renaming that method
		// breaks this call.
		Invoke("ScrollToTop", 0.1f);
    }

    public void ChangeShopByshopTab(enShopTab shopTab)
    {
        HandleTabEvent((int)shopTab);
    }

    public void SetDisplay()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }

        ShopSystem shopSys = actor.GetSubSystem<ShopSystem>();
        if (shopSys == null)
        {
            return;
        }

        mUIProperty.SetDisplay();

        // Only the five listed tabs send a query; any other value leaves the grid as it was.
        switch (mShopTab)
        {
            case enShopTab.enShopTab_Tank:
                shopSys.SendShopItemQuery(enShopTab.enShopTab_Tank);
                break;
            case enShopTab.enShopTab_Equip:
                shopSys.SendShopItemQuery(enShopTab.enShopTab_Equip);
                break;
            case enShopTab.enShopTab_Topup:
                shopSys.SendShopItemQuery(enShopTab.enShopTab_Topup);
                break;
            case enShopTab.enShopTab_Shell:
                shopSys.SendShopItemQuery(enShopTab.enShopTab_Shell);
                break;
            case enShopTab.enShopTab_Skin:
                shopSys.SendShopItemQuery(enShopTab.enShopTab_Skin);
                break;
        }
    }

    private void HandleBuyItemFinishEvent(int iEventID, object args)
    {
        // The args must be an EventArgs_Buy_ShopItem_Finish, since any other type throws on this
        // cast.
        EventArgs_Buy_ShopItem_Finish eventArgs = (EventArgs_Buy_ShopItem_Finish)args;
        LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUYITEM_SUCCESSTIP));

        FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(eventArgs.mShopID);
        if (shopItem != null)
        {
            // A bought skin also opens the tank window for the skin's tank; the list is queried
            // again only when the shop item is found.
            if (shopItem.mItemType == (int)enShopItemType.enShopItemType_SKIN)
            {
                FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(shopItem.mItemID);
                if (tankSkinItem != null)
                {
                    LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(tankSkinItem.mTankID, enSrcShop.enSrcShop_MainHall, true);
                }
            }

            SetDisplay();
        }
    }

    private void HandleU9payEvent(int iEventID, object args)
    {
        LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TOPUP_SUCCESS));

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            ShopSystem shopSys = actor.GetSubSystem<ShopSystem>();
            if (shopSys != null)
            {
                // After a successful payment, the store list is requested again instead of calling
                // SetDisplay.
                shopSys.SendQueryStoreListRequest();
            }
        }
    }

    /// <summary>
    /// The shop's reply for the current tab is kept by ShopSystem; the grid shows that list.
    /// </summary>
    private void HandleShopRefreshEvent(int iEventID, object args)
    {
        // The list is replaced before SetCount so that cell callbacks index the new list; its
        // length sets the grid count.
        mShopItemInfoList = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<ShopSystem>().GetShopItemInfoList(mShopTab);
        mGrid.SetCount(mShopItemInfoList.Count);
    }

    private void HandleTabEvent(int index)
    {
        // The tab index is used directly as an enShopTab value. Only a query is sent here, and the
        // grid waits for the refresh event.
        mShopTab = (enShopTab)(int)index;
        // 刷新列表
        SetDisplay();
    }

    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells are numbered row by row: with mCacheCol 3, row 2 and column 1 give index 7.
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;

        UITankShopTankItemScript tankCell = (UITankShopTankItemScript)cell;
        if (tankCell != null)
        {
            tankCell.SetDisPlay(mShopItemInfoList[index]);
        }
    }

    public void ScrollToTop()
    {
        gameObject.SetActive(true);

        float height = mGrid.gameObject.GetComponent<UIPanel>().height;
        UIScrollView scrollView = mGrid.GetComponent<UIScrollView>();
        // Moves the scroll view by the panel height minus 582 on the y axis: a height of 700 moves
        // it 118 up, and a height under 582 moves it down.
        Vector3 vec3 = new Vector3(0f, height - 582f, 0f);
        scrollView.MoveRelative(vec3);
    }

    public void OnCloseClick()
    {
        UITankShopSgl.PopHidden();
    }

    void OnDestroy()
    {
        // Unsubscribes from all three events so the manager no longer calls into this destroyed
        // window; this is skipped when GetInstanceWithoutCreate returns null.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_U9SDK_PAYCALLBACK, HandleU9payEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_SHOP_QUERY_REFRESH, HandleShopRefreshEvent);
        }

        mUIProperty = null;
        mTabList.onTabDelegate = null;
        mTabList = null;
        mTextureBg = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;

        mShopItemInfoList.Clear();
        mShopItemInfoList = null;
    }
}
