/*
 * Fills a gift-pack card from a store item: award icons, title, multiplier text and, for limited
 * offers, a countdown. SetDisplay picks the item itself from the shop's list, while
 * SetDisplayGeneral and SetDisplayLimitTime take it from the caller. All three share the same
 * award and label fill. The chosen item is kept in mStoreItem, which the buy button and
 * GetStoreItem read later. The countdown reschedules ShowTime each second, and at zero it asks the
 * main menu to refresh on the shop tab and hides the card.
 */
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

public class WildNewPlayerGiftScript : MonoBehaviour
{
    public GameItemScript[] mNewPlayerItems;
    public UILabel mTime;
    public UILabel mLabelNewPlayerTitle;
    public UILabel mLabelNewPlayerGiftPrice;
    public UIGrid mWidgetObj;
    public GameObject mOnlyOnce;
    public UILabel mMultiple;

    private FenbeNex.StoreItem mStoreItem;

    /// <summary>
    /// Seconds left on a limited offer; each ShowTime call lowers it by one.
    /// </summary>
    private int mRemaindSec;


    public void SetDisplay()
    {
        List<FenbeNex.StoreItem> iList = LMMonoSignleton<ShopFactory>.GetInstance().GetAllStoreItemList();
        // Keeps the last item of type 1 in the list; with no match, mStoreItem keeps its earlier
        // value.
        for (int i = 0; i < iList.Count; i++)
        {
            if (iList[i].mType == 1)
            {
                mStoreItem = iList[i];
            }
        }

        // This path shows no countdown and leaves mOnlyOnce as it is.
        mTime.gameObject.SetActive(false);

        // Each award fills one slot in order. Slots beyond the award count are hidden, and awards
        // beyond the slot count are not shown.
        List<AwardUnit> temp = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(mStoreItem.mGiftDisplay);
        if (temp != null)
        {
            for (var i = 0; i < mNewPlayerItems.Length; i++)
            {
                if (i < temp.Count)
                {
                    mNewPlayerItems[i].SetDisplay(temp[i], true);
                    mNewPlayerItems[i].gameObject.SetActive(true);
                }
                else
                {
                    mNewPlayerItems[i].gameObject.SetActive(false);
                }
            }
        }

        // The grid is asked to reposition only when every award found a slot.
        if(temp != null && mNewPlayerItems.Length >= temp.Count)
        {
            mWidgetObj.repositionNow = true;
        }

        if (mStoreItem != null)
        {
            mLabelNewPlayerTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mStoreItem.mNameLocID);

            mMultiple.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mStoreItem.mGiftMultiple);
        }
    }

    public void SetDisplayGeneral(FenbeNex.StoreItem iStoreItem)
    {
        mStoreItem = iStoreItem;

        mTime.gameObject.SetActive(false);
        // General offers hide both the countdown and the only-once badge.
        mOnlyOnce.gameObject.SetActive(false);

        List<AwardUnit> temp = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(mStoreItem.mGiftDisplay);
        if (temp != null)
        {
            for (var i = 0; i < mNewPlayerItems.Length; i++)
            {
                if (i < temp.Count)
                {
                    mNewPlayerItems[i].SetDisplay(temp[i], true);
                    mNewPlayerItems[i].gameObject.SetActive(true);
                }
                else
                {
                    mNewPlayerItems[i].gameObject.SetActive(false);
                }
            }
        }

        if (temp != null && mNewPlayerItems.Length >= temp.Count)
        {
            mWidgetObj.repositionNow = true;
        }

        if (mStoreItem != null)
        {
            mLabelNewPlayerTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mStoreItem.mNameLocID);

            mMultiple.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mStoreItem.mGiftMultiple);
        }
    }

    public void SetDisplayLimitTime(FenbeNex.StoreItem iStoreItem, int iRemaindSec)
    {
        // An offer that has already expired hides the card and leaves the stored item and seconds
        // unchanged.
        if (iRemaindSec <= 0)
        {
            this.gameObject.SetActive(false);
            return;
        }

        mStoreItem = iStoreItem;
        mRemaindSec = iRemaindSec;
        mTime.gameObject.SetActive(true);
        // If a ShowTime chain is already pending, only mRemaindSec is replaced and that chain
        // counts on from the new value, so a second per-second chain is never started.
        if (!IsInvoking("ShowTime"))
        {
            ShowTime();
        }

        List<AwardUnit> temp = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(mStoreItem.mGiftDisplay);
        if (temp != null)
        {
            for (var i = 0; i < mNewPlayerItems.Length; i++)
            {
                if (i < temp.Count)
                {
                    mNewPlayerItems[i].SetDisplay(temp[i], true);
                    mNewPlayerItems[i].gameObject.SetActive(true);
                }
                else
                {
                    mNewPlayerItems[i].gameObject.SetActive(false);
                }
            }
        }

        if (temp != null && mNewPlayerItems.Length >= temp.Count)
        {
            mWidgetObj.repositionNow = true;
        }

        if (mStoreItem != null)
        {
            mLabelNewPlayerTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mStoreItem.mNameLocID);

            mMultiple.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mStoreItem.mGiftMultiple);
        }
    }

    public void ShowTime()
    {
        // Post-decrement shows the value before lowering it. From 3 the label reads 3, 2, then 1;
        // on the call that shows 1 the count reaches 0, so the refresh and hide happen at once.
        mTime.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mRemaindSec--);
        if (mRemaindSec > 0)
        {
            Invoke("ShowTime", 1f);
        }
        else if (mRemaindSec <= 0)
        {
            //调用刷新
            LMMonoSignleton<MainTapScript>.GetInstance().RefeshMainMenu(enType_HomeTap.enType_HomeTap_Shop);
            this.gameObject.SetActive(false);
        }
    }


    public void SetPrice(string strPrice)
    {
        mLabelNewPlayerGiftPrice.text = strPrice;
    }

    public void OnBuyNewPlayerGiftClick()
    {

        // This build target blocks payment entirely and shows a fixed warning instead.
        if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_banshu))
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open("抱歉，支付系统尚未接入。", null, 3, TipsType.Warn);
            return;
        }

        if (mStoreItem != null)
        {

            // Buying needs a ready store and a network. With no network, only an error is logged
            // and no tip is shown to the player.
            if (LMMonoSignleton<IAPTools>.GetInstance().IsReady())
            {

                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    Debug.LogError(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NO_NET_TIPS));
                }
                else
                {
                    // The store item's ID, price text and localized name go to the purchase call.
                    LMMonoSignleton<IAPTools>.GetInstance().BuyProductByID(mStoreItem.mID, mStoreItem.mPrice.ToString(), LMMonoSignleton<LocManager>.GetInstance().GetText(mStoreItem.mNameLocID));
                }
            }
            else
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_NOPAY_TIP), null, 3, TipsType.Warn);
            }
        }

    }

    public FenbeNex.StoreItem GetStoreItem()
    {
        return mStoreItem;
    }

    void OnDestroy()
    {


        // Drops the references this card holds; the objects themselves are not destroyed here.
        for (var i = 0; i < mNewPlayerItems.Length; i++)
        {
            mNewPlayerItems[i] = null;
        }
        mNewPlayerItems = null;
        mLabelNewPlayerTitle = null;
        mLabelNewPlayerGiftPrice = null;
        mWidgetObj = null;
        mOnlyOnce = null;
    }
}
