/*
 * Holds the player's rune pages and rune bag as received from the server and answers queries over
 * them for the rune screens. SetRunePageData fills both lists and must arrive before any page
 * query, since every page method walks stRunePageInfoList; SetRuneBagData later replaces just the
 * bag. Rune ids in page slots and bag entries are resolved against RuneFactory's tables to get
 * quality, type and properties. Several queries combine the two lists, counting a rune's copies
 * per page to work out how many are free to show in the bag or to sell.
 */
using System.Collections.Generic;
using UnityEngine;

public class RuneSystem : EntitySubSystem
{
    /// <summary>
    /// Both lists are the server message's own lists, held by reference, so edits such as the
    /// default page names below change those message objects.
    /// </summary>
    List<GSProto.RunePageInfo> stRunePageInfoList;
    List<GSProto.RuneItem> stRuneItemList;

    public RuneSystem() : base()
    {
        
    }
    /// <summary>
    /// Only records the owning entity; the rune data arrives later through SetRunePageData and
    /// SetRuneBagData.
    /// </summary>
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
     

        return true;
    }

    public override void Release()
    {
        
    }

    #region DataAbout
    public void SetRunePageData(GSProto.CMD_REQ_RUNEPAGE_INFO_SC data)
    {
        stRunePageInfoList = data.stRunePageInfoList;
        for (int i = 0; i < stRunePageInfoList.Count; ++i)
        {
            // A page with an empty name gets the localized text whose id is stored, as a string,
            // in the global setting KEY_RUNEPAGEDEFAULTNAME; int.Parse throws if that value is not
            // numeric.
            if (stRunePageInfoList[i].strRuneName == string.Empty)
            {
                // 默认符文页名称 
                stRunePageInfoList[i].strRuneName = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNEPAGEDEFAULTNAME).mValue1));
            }
        }
        stRuneItemList = data.stRuneItemList;       
    }

    /// <summary>
    /// 获得所有的符文页信息
    /// </summary>
    public List<GSProto.RunePageInfo> GetRunePageDataList()
    {
        return stRunePageInfoList;
    }

    /// <summary>
    /// 根据符文页ID获得符文页信息
    /// </summary>
    public GSProto.RunePageInfo GetRunePageData(int pageId)
    {
        for (int i = 0; i < stRunePageInfoList.Count; ++i)
        {
            if (stRunePageInfoList[i].iRunePageId == pageId)
            {
                return stRunePageInfoList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 某符文页的槽位是否存在
    /// </summary>
    public bool isSlotDataExist(int slotId,int pageId)
    {
        // GetPageInfoById returns null for an unknown page, so this and the other page queries
        // expect pageId to be one of the loaded pages.
        List<GSProto.RunePageInfoDetail> stRunePageInfoDetailList = GetPageInfoById(pageId).stRunePageInfoDetailList;
        for (int i = 0;i < stRunePageInfoDetailList.Count; ++i)
        {
            if (stRunePageInfoDetailList[i].iRuneSlotId == slotId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the rune id equipped in that slot of the page, or 0 when the page has no entry for
    /// the slot.
    /// </summary>
    public int GetRuneIdInSlot(int slotId, int pageId)
    {
        List<GSProto.RunePageInfoDetail> stRunePageInfoDetailList = GetPageInfoById(pageId).stRunePageInfoDetailList;
        for (int i = 0; i < stRunePageInfoDetailList.Count; ++i)
        {
            if (stRunePageInfoDetailList[i].iRuneSlotId == slotId)
            {
                return stRunePageInfoDetailList[i].iRuneEquipItemId;
            }
        }

        return 0;
    }

    /// <summary>
    /// 获得符文的总等级
    /// </summary>
    public int GetSumLevel(int pageId)
    {
        List<GSProto.RunePageInfoDetail> stRunePageInfoDetailList = GetPageInfoById(pageId).stRunePageInfoDetailList;
        int sumLevel = 0;
        for(int i = 0;i < stRunePageInfoDetailList.Count; ++i)
        {
            // Adds each equipped rune's mQuilty. A slot whose id has no rune table row adds
            // nothing.
            FenbeNex.RuneItem runeItem = LMMonoSignleton <RuneFactory>.GetInstance().GetRuneItemByID(stRunePageInfoDetailList[i].iRuneEquipItemId);
            if (runeItem != null)
            {
                sumLevel += runeItem.mQuilty;
            }            
        }
        return sumLevel;
    }

    /// <summary>
    /// 某符文页的总合符文属性
    /// </summary>
    public List<PropData> GetRuneTotalProp(int pageId)
    {
        List<PropData> propList = new List<PropData>();
        List<GSProto.RunePageInfoDetail> stRunePageInfoDetailList = GetPageInfoById(pageId).stRunePageInfoDetailList;
        for (int i = 0; i < stRunePageInfoDetailList.Count; ++i)
        {
            // Ids of 0 or less mark empty slots and are skipped. Each rune's properties are
            // appended, and AddAllProp then sums matching ids, so two runes giving property 3 the
            // values 1 and 2 yield a single entry {3:3}.
            if (stRunePageInfoDetailList[i].iRuneEquipItemId > 0)
            {
                propList.AddRange(LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(stRunePageInfoDetailList[i].iRuneEquipItemId));
            }            
        }
        return LMMonoSignleton<RuneFactory>.GetInstance().AddAllProp(propList);
    }


    public List<GSProto.RuneItem> GetRuneBagItemList()
    {
        return stRuneItemList;
    }

    /// <summary>
    /// Returns the first bag entry with this rune id, or null.
    /// </summary>
    public GSProto.RuneItem GetRuneBagItem(int runeId)
    {
        for (int i = 0; i < stRuneItemList.Count; ++i)
        {
            if (stRuneItemList[i].iRuneItemID == runeId)
            {
                return stRuneItemList[i];
            }
        }            
        return null;
    }

    public void SetRuneBagData(GSProto.CMD_REQ_ITEMBAG_INFO_SC data)
    {
        // A null message is logged and ignored, and the previous bag list stays in place.
        if (data == null)
        {
            Debug.LogWarning("data null");
            return;
        }
        stRuneItemList = data.stRuneItemList;
    }

    public List<GSProto.RuneItem> GetBagItemsByRuneType(RuneType type)
    {
        List<GSProto.RuneItem> list = new List<GSProto.RuneItem>();
        for (int i = 0; i < stRuneItemList.Count; ++i)
        {
            // An id in the bag with no rune table row has no type, so it is left out.
            FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(stRuneItemList[i].iRuneItemID);
            if (runeItem != null && runeItem.mType == (int)type)
            {
                list.Add(stRuneItemList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// 筛选掉放在符文页上的符文
    /// </summary>
    public List<GSProto.RuneItem> GetRightSideRuneItemList(RuneType type,int pageId)
    {        
        List<GSProto.RuneItem> list = null;
        // RED, BLUE and GREEN filter the bag by type; ALL takes the whole bag.
        switch (type)
        {
            case RuneType.RED:
            case RuneType.BLUE:
            case RuneType.GREEN:
                list = GetBagItemsByRuneType(type);
                break;
            case RuneType.ALL:
                list = GetRuneBagItemList();
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        // The entries are copied so that the counts can be decremented below without changing the
        // stored bag.
        List<GSProto.RuneItem> copyList = new List<GSProto.RuneItem>();
        for(int i = 0;i < list.Count; ++i)
        {
            copyList.Add(new GSProto.RuneItem {iRuneItemBagID = list[i].iRuneItemBagID,iRuneItemCount = list[i].iRuneItemCount, iRuneItemID = list[i].iRuneItemID});
        }

        GSProto.RunePageInfo selectPageInfo = GetPageInfoById(pageId);
        // Each slot holding a rune uses up one copy of it. A bag count of 2 with three slots
        // holding that rune goes 2, then 1, then 0, at which point the entry is removed, and the
        // third slot finds no match. The break after a match means the loop never continues over a
        // list just shortened by RemoveAt.
        for (int i = 0; i < selectPageInfo.stRunePageInfoDetailList.Count; ++i)
        {
            for(int j =0;j < copyList.Count; ++j)
            {
                if (copyList[j].iRuneItemID == selectPageInfo.stRunePageInfoDetailList[i].iRuneEquipItemId)
                {
                    GSProto.RuneItem ri = copyList[j];
                    if ((--ri.iRuneItemCount) <= 0)
                    {
                        copyList.RemoveAt(j);
                    }
                    break;
                }
            }
        }

        return copyList;
    }

    private GSProto.RunePageInfo GetPageInfoById(int pageId)
    {
        for (int i = 0;i < stRunePageInfoList.Count; ++i)
        {
            if (stRunePageInfoList[i].iRunePageId == pageId)
            {
                return stRunePageInfoList[i];
            }
        }
        return null;
    }

    

    /// <summary>
    /// 获得可以出售的符文
    /// </summary>
    public List<RuneBulkSaleData> GetCanBulkSaleRuneList()
    {
        List<RuneBulkSaleData> list = new List<RuneBulkSaleData>();

        // Pages share the same bag, so a rune is sellable only beyond the copies needed by the
        // page that uses it most. A count of 4 with pages using 2 and 3 gives a sell count of 1.
        // Entries with nothing to spare are left out, and every entry starts unchosen.
        for (int i = 0; i < stRuneItemList.Count; ++i)
        {
            int maxCount = 0;
            for (int j = 0; j < stRunePageInfoList.Count; ++j)
            {
                maxCount = Mathf.Max(maxCount, GetRuneCountInPage( stRuneItemList[i].iRuneItemID, stRunePageInfoList[j].iRunePageId));
            }
            int sellCount = stRuneItemList[i].iRuneItemCount - maxCount;
            if ( sellCount > 0)
            {
                list.Add(new RuneBulkSaleData {
                    bagId = stRuneItemList[i].iRuneItemBagID,
                    choose = false,
                    count = sellCount,
                    runeId = stRuneItemList[i].iRuneItemID
                });                
            }            
        }
        return list;
    }

    /// <summary>
    /// Counts the slots on the page that hold the rune id; a rune used in three slots counts 3.
    /// </summary>
    private int GetRuneCountInPage(int RuneId, int PageId)
    {
        GSProto.RunePageInfo pageInfo = GetPageInfoById(PageId);
        int sumCount = 0;
        for (int k = 0; k < pageInfo.stRunePageInfoDetailList.Count; k++)
        {
            if (pageInfo.stRunePageInfoDetailList[k].iRuneEquipItemId == RuneId)
            {
                ++sumCount;
            }
        }
        return sumCount;
    }

    /// <summary>
    /// Returns one entry per loaded page in list order, with a count of 0 where the rune is absent.
    /// </summary>
    public List<RunePageOnInfo> GetPageOnInfo(int runeId)
    {
        List<RunePageOnInfo> list = new List<RunePageOnInfo>();
        for (int i = 0; i < stRunePageInfoList.Count; ++i)
        {
            list.Add(new RunePageOnInfo
            {
                pageId = stRunePageInfoList[i].iRunePageId,
                count = GetRuneCountInPage(runeId, stRunePageInfoList[i].iRunePageId)
            });
        }
        return list;

    }


    #endregion

    /// <summary>
    /// Returns the count of the first bag entry with that id, or 0 when the bag is not loaded or
    /// has no such entry.
    /// </summary>
    public int RuneCountByID(int iID)
    {
        
        
        if (stRuneItemList!=null)
        {
            for (int i=0;i<stRuneItemList.Count;i++)
            {
                if (stRuneItemList[i].iRuneItemID ==iID)
                {
                    return stRuneItemList[i].iRuneItemCount;
                }
            }
        }
        return 0;
    }

}
