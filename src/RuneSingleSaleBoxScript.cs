/*
 * Drives the sell box for a single rune. SetDisplay shows the rune's art, name and price. If some
 * of the owned copies aren't in use on every page, it shows a general description; otherwise it
 * names the pages that use the most copies. OnSale asks the server to sell one copy of that bag
 * entry and closes the box through its singleton. RunePageOnInfo is the per-page count record that
 * RuneSystem.GetPageOnInfo returns.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

/// <summary>
/// How many copies of one rune a given page has equipped.
/// </summary>
public class RunePageOnInfo
{
    public int pageId;
    public int count;

    public RunePageOnInfo()
    {
        pageId = 0;
        count = 0;
    }
}

public class RuneSingleSaleBoxScript : MonoBehaviour
{
    public UITextureInfo mT;
    public Animator mAnim;
    public UILabel mRuneName;
    public UILabel mDes;
    public UILabel mPrice;
    private GSProto.RuneItem mData;

    private void OnDestroy()
    {
        mT = null;
        mAnim = null;
        mRuneName = null;
        mDes = null;
        mPrice = null;
    }

    /// <summary>
    /// mData is stored so OnSale can send the same bag entry later.
    /// </summary>
    public void SetDisplay(GSProto.RuneItem data)
    {
        mData = data;
        FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mData.iRuneItemID);

        mT.SetDisplay(runeItem.mArtID, true);
        mAnim.Play("OpenWindow");
        mRuneName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(runeItem.mName);

        List<RunePageOnInfo> onInfos = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetPageOnInfo(mData.iRuneItemID);
        int onCount = 0;
        for (int i = 0; i < onInfos.Count; i++)
        {
            // onCount is the highest number of copies that any one page has equipped.
            onCount = Mathf.Max(onCount, onInfos[i].count);
        }
        // If the player owns more copies than the busiest page uses, at least one copy is free, so
        // the other description is shown.
        if (data.iRuneItemCount > onCount)
        {
            mDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_EQUIPDES2);
        }
        else
        {
            string pageList = String.Empty;
            for (int i = 0; i < onInfos.Count; i++)
            {
                // Lists every page tied at the highest count, not only the first. For example,
                // with page counts A=2, B=1, C=2 and 2 owned, it lists A and C.
                if (onInfos[i].count == onCount)
                {
                    pageList += LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRunePageData(onInfos[i].pageId).strRuneName + ", ";
                }
            }
            // Cuts the trailing ", " that the loop adds after each name.
            mDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_EQUIPDES), pageList.Substring(0, pageList.Length - 2));
        }
        mPrice.text = runeItem.mPrice.ToString();
    }

    public void OnSale()
    {
        GSProto.CSMessage reqData = new GSProto.CSMessage();
        reqData.iCmd = 11717;
        reqData.csSellRuneItem = new CMD_SELL_RUNEITEM_CS();
        // Sells one copy, taken from the stored bag entry.
        reqData.csSellRuneItem.stSellRuneItemInfoList.Add(new SellRuneItemInfo()
        {
            iItemBagID = mData.iRuneItemBagID,
            iSellCount = 1
        });
        PBNetworkWrapper.SendData(reqData, false);
        UIQRuneSingleSaleBoxSgl.PopHidden();
    }

    public void OnClose()
    {
        UIQRuneSingleSaleBoxSgl.PopHidden();
    }
}
