/*
 * Shows the rune bulk-sale window. Open loads the sellable list from the actor's RuneSystem, and
 * RefreshUI rebuilds the grid with one RuneBulkSaleItemScript row for each entry of the selected
 * quality tier (1 to 5). Rows hold the same RuneBulkSaleData objects that sit in mSaleDatas, so a
 * row toggling its choose flag changes the parent's list directly and then asks the parent to
 * recompute the select-all button. Select-all works only on the visible tier. Selling totals every
 * chosen entry across all tiers, asks for confirmation, and on YES sends one sell message listing
 * each chosen bag id and count.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

/// <summary>
/// 单个出售条目显示脚本
/// </summary>
public class RuneBulkSaleItemScript : MonoBehaviour
{
    public UITextureInfo mT;
    public UILabel mCount;
    public UILabel mName;
    public RuneZonePropTextScript[] mPropTexts;
    public UIButton mBtnSelect;

    /// <summary>
    /// Same object as the matching entry in the parent's mSaleDatas (a class reference, not a
    /// copy), so changing choose here is seen by the sale and select-all logic.
    /// </summary>
    private RuneBulkSaleData mData;
    /// <summary>
    /// Set on the first RefreshUI that passes a parent; OnBtnSelect calls back into it, so a row
    /// must be refreshed with a parent before it is clicked.
    /// </summary>
    private RuneBulkSaleScript mPrtSpt;

    void OnDestroy()
    {
        mT = null;
        mCount = null;
        mName = null;
        for (int i = 0; i < mPropTexts.Length; ++i)
        {
            mPropTexts[i] = null;
        }
        mPropTexts = null;
        mBtnSelect = null;
        mPrtSpt = null;
    }

    /// <summary>
    /// A null argument keeps the previously stored value, so a call with no arguments just redraws
    /// the same entry; the first call must supply data, because mData.runeId is read
    /// unconditionally.
    /// </summary>
    public void RefreshUI(RuneBulkSaleScript prtSpt = null,RuneBulkSaleData data = null)
    {
        if(prtSpt != null)
        {
            mPrtSpt = prtSpt;
        }
        if(data != null)
        {
            mData = data;
        }
        FenbeNex.RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mData.runeId);
        mT.SetDisplay(item.mArtID);
        mCount.text = "x"+ mData.count;
        mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName);
        // Hide every property slot first, so slots used by a rune with more properties do not stay
        // visible for one with fewer.
        for (int i = 0; i < mPropTexts.Length; ++i)
        {
            mPropTexts[i].gameObject.SetActive(false);
        }
        List<PropData> props = LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(item.mProperty);
        // Only as many properties as there are slots are shown: with 3 slots and 2 properties,
        // slots 0 and 1 are filled and slot 2 stays hidden; with 2 slots and 3 properties, the
        // third property is dropped.
        int minCount = Mathf.Min(mPropTexts.Length, props.Count);
        for (int i = 0; i < minCount; ++i)
        {
            mPropTexts[i].gameObject.SetActive(true);
            mPropTexts[i].SetDisplay(props[i], false);
        }

        SetSelectBtn(mData.choose);
    }

    public void OnBtnSelect()
    {
        mData.choose = !mData.choose;
        SetSelectBtn(mData.choose);
        mPrtSpt.CheckSelectAllBtn();
    }

    /// <summary>
    /// Swaps the button's normal sprite between the chosen and not-chosen images; the same two
    /// sprite names are used by the parent's select-all button.
    /// </summary>
    private void SetSelectBtn(bool b)
    {
        if(b)
        {
            mBtnSelect.normalSprite = "anniu_dagou5";
        }else
        {
            mBtnSelect.normalSprite = "diban_22";
        }
    }
}

/// <summary>
/// One sellable stack: runeId looks up name, art, price and quality; count is the amount sold;
/// bagId identifies the stack in the sell message; choose marks it for sale.
/// </summary>
public class RuneBulkSaleData
{
    public int runeId;
    public int count;
    public int bagId;
    public bool choose;
}
/// <summary>
/// 符玉批量出售系统脚本
/// </summary>
public class RuneBulkSaleScript : MonoBehaviour
{
    public UIPanel mSPanel;
    public UIGrid mGrid;
    public UIButton mAllSelect;
    public UILabel mDes;
    public UIButton[] mBtnQs;
    public GameObject mRuneBulkSaleItemPfb;


    /// <summary>
    /// Full list across all quality tiers, filled by Open; GetSaleDatas returns filtered views of
    /// it, and every other method needs Open to have run first.
    /// </summary>
    private List<RuneBulkSaleData> mSaleDatas;
    /// <summary>
    /// Tier currently shown; the values 1 to 5 select mBtnQs[mQuality - 1].
    /// </summary>
    private int mQuality = 1;
    /// <summary>
    /// Vector3.zero means not yet recorded; the panel's first position becomes the target for
    /// scroll resets.
    /// </summary>
    private Vector3 mInitPos;
    private bool mSelectAllState = false;

    void OnDestroy()
    {
        mSPanel = null;
        mGrid = null;
        mAllSelect = null;
        mDes = null;
        for (int i = 0; i < mBtnQs.Length; ++i)
        {
            mBtnQs[i] = null;
        }
        mBtnQs = null;
        mRuneBulkSaleItemPfb = null;
    }

    public void Open()
    {
        mSaleDatas = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetCanBulkSaleRuneList();
        RefreshUI(true);
        BtnQ1();//默认显示1品
    }


    public void RefreshUI(bool resetGridPos)
    {
        if (mInitPos == Vector3.zero)
        {
            mInitPos = mSPanel.transform.localPosition;
        }
        for (int i = 0; i < mBtnQs.Length; ++i)
        {
            SetQBtn(mBtnQs[i], false);
        }
        // Only tiers 1 to 5 map to a button; any other value logs an error and leaves every tier
        // button unselected.
        if (mQuality >=1 && mQuality <=5)
        {
            SetQBtn(mBtnQs[mQuality-1], true);
        }else
        {
            Debug.LogError("mQuality out of range");
        }


        // Detaching the child first makes childCount drop at once; Object.Destroy only takes
        // effect at the end of the frame, so without the detach this loop would never end.
        while (mGrid.transform.childCount > 0)//先清理原来的格子
        {
            Transform c = mGrid.GetChild(0);
            c.parent = null;
            Object.Destroy(c.gameObject);
        }
        List<RuneBulkSaleData> datas = GetSaleDatas(mQuality);
        // The description label is shown only when the current tier has no entries.
        mDes.gameObject.SetActive(datas.Count<=0);
        for (int i = 0; i < datas.Count; ++i)
        {
            GameObject tempObj = NGUITools.AddChild(mGrid.gameObject, mRuneBulkSaleItemPfb);
            tempObj.GetComponent<RuneBulkSaleItemScript>().RefreshUI(GetComponent<RuneBulkSaleScript>(), datas[i]);
        }

        // After the rebuild, the select-all state is recomputed from the choose flags of the
        // current tier.
        CheckSelectAllBtn();

        // Resetting the panel position and clip offset scrolls the list back to its start;
        // BtnSelectAll passes false so the scroll position is kept.
        if (resetGridPos)
        {
            mSPanel.transform.localPosition = mInitPos;
            mSPanel.clipOffset = Vector2.zero;
        }
        mGrid.Reposition();
    }

    /// <summary>
    /// The selected tier button gets its collider disabled, so it cannot be pressed again, and a
    /// different sprite; every other button is re-enabled.
    /// </summary>
    private void SetQBtn(UIButton btn, bool b)
    {
        if(b)
        {
            btn.GetComponent<BoxCollider>().enabled = false;
            btn.GetComponent<UISprite>().spriteName = "zb_anniu1";
        }else
        {
            btn.GetComponent<BoxCollider>().enabled = true;
            btn.GetComponent<UISprite>().spriteName = "zb_anniu2";
        }
    }

    /// <summary>
    /// Sums count times price over chosen entries in every tier, not only the visible one: 3 runes
    /// at 50 plus 2 at 100 gives 350, which is formatted into the confirmation text. A total of
    /// zero, for example when nothing is chosen, returns without a dialog.
    /// </summary>
    public void BtnSale()
    {
        int tempGetGold = 0;
        for (int i = 0; i < mSaleDatas.Count; ++i)
        {
            if (mSaleDatas[i].choose)
            {
                tempGetGold += mSaleDatas[i].count * LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mSaleDatas[i].runeId).mPrice;
            }
        }
        if (tempGetGold <= 0)
        {
            return;
        }
        MessageBoxData data = new MessageBoxData();
        data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_BUY_MONEY_TITLE);
        data.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BULKSALEMSGBOXDES), tempGetGold);
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM);
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, HandleSale);
    }

    /// <summary>
    /// Only a YES click sends anything; the message box is popped for either answer.
    /// </summary>
    void HandleSale(enClickType type)
    {
        if (type == enClickType.enType_YES)
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = 11717;
            msg.csSellRuneItem = new CMD_SELL_RUNEITEM_CS();
            for (int i = 0; i < mSaleDatas.Count; ++i)
            {
                if (mSaleDatas[i].choose)
                {
                    // Each chosen entry adds one item carrying its bag id and full count, so the
                    // whole stack is sold.
                    msg.csSellRuneItem.stSellRuneItemInfoList.Add(new SellRuneItemInfo() { iItemBagID = mSaleDatas[i].bagId, iSellCount = mSaleDatas[i].count });
                }
            }
            PBNetworkWrapper.SendData(msg);

            // The window closes right after sending, without waiting for a reply; mSaleDatas is
            // reloaded only by the next Open.
            this.gameObject.SetActive(false);
        }
        UIMessageBoxSgl.PopHidden();
    }


    /// <summary>
    /// Sets every entry of the current tier to the opposite of the current state: if all are chosen
    /// (state true), all become unchosen; otherwise all become chosen. Other tiers are left
    /// untouched, and RefreshUI(false) redraws the rows while keeping the scroll position.
    /// </summary>
    public void BtnSelectAll()
    {
        List<RuneBulkSaleData> datas = GetSaleDatas(mQuality);
        for (int i = 0; i < datas.Count; ++i)
        {
            datas[i].choose = !mSelectAllState;
        }
        mSelectAllState = !mSelectAllState;

        RefreshUI(false);
    }

    /// <summary>
    /// The state is true only when the tier has at least one entry and every entry is chosen; an
    /// empty tier gives false.
    /// </summary>
    public void CheckSelectAllBtn()
    {
        List<RuneBulkSaleData> datas = GetSaleDatas(mQuality);
        if (datas.Count > 0)
        {
            mSelectAllState = true;
            for (int i = 0; i < datas.Count; ++i)
            {
                if (datas[i].choose == false)
                {
                    mSelectAllState = false;
                    break;
                }
            }
        }
        else
        {
            mSelectAllState = false;
        }
        RefreshSelectBtn();
    }

    /// <summary>
    /// Builds a new list holding the same data objects, so setting choose through the result
    /// updates mSaleDatas. It looks up each rune again on every call.
    /// </summary>
    private List<RuneBulkSaleData> GetSaleDatas(int quality)
    {
        List<RuneBulkSaleData> tempData = new List<RuneBulkSaleData>();
        for (int i = 0; i < mSaleDatas.Count; ++i)
        {
            FenbeNex.RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mSaleDatas[i].runeId);
            if (item.mQuilty == quality)
            {
                tempData.Add(mSaleDatas[i]);
            }
        }
        return tempData;
    }

    private void RefreshSelectBtn()
    {
        if (mSelectAllState)
        {
            mAllSelect.normalSprite = "anniu_dagou5";
        }
        else
        {
            mAllSelect.normalSprite = "diban_22";
        }
    }

    /// <summary>
    /// Each tier button sets mQuality and rebuilds the grid with the scroll reset.
    /// </summary>
    public void BtnQ1()
    {
        mQuality = 1;
        RefreshUI(true);
    }

    public void BtnQ2()
    {
        mQuality = 2;
        RefreshUI(true);
    }

    public void BtnQ3()
    {
        mQuality = 3;
        RefreshUI(true);
    }

    public void BtnQ4()
    {
        mQuality = 4;
        RefreshUI(true);
    }

    public void BtnQ5()
    {
        mQuality = 5;
        RefreshUI(true);
    }

    /// <summary>
    /// Only deactivates the window; the list and its choose flags stay in place until the next Open
    /// replaces them.
    /// </summary>
    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
