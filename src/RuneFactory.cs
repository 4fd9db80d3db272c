/*
 * Loads the Rune, Property and RuneSlot tables through GameRes and indexes each row by its mID so
 * that runes, properties and slots can be looked up by id. Initlize must run before any getter,
 * because the dictionaries start empty and lookups return null until then. Property strings of the
 * form id#value are parsed into PropData lists, which AddAllProp merges by id; RuneSystem uses
 * both to total a rune page. Slot rows also keep their table order in a list, and the two "before"
 * lookups rely on that order to find neighbouring slots.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// One property contribution: a property id and its amount, as parsed from a rune's property string
/// or as produced by summing several of them.
/// </summary>
public class PropData
{
    public int id;
    public float value;
}

public class RuneFactory : LMMonoSignleton<RuneFactory>
{
    /// <summary>
    /// Rune rows in table order, returned as-is by GetRuneItemList; the dictionary below serves id
    /// lookups.
    /// </summary>
    private List<FenbeNex.RuneItem> mRuneItemList = new List<FenbeNex.RuneItem>();
    private Dictionary<int, FenbeNex.RuneItem> mRuneItemDic = new Dictionary<int, FenbeNex.RuneItem>();

    private Dictionary<int, FenbeNex.PropertyItem> mPropertyItemDic = new Dictionary<int, FenbeNex.PropertyItem>();

    /// <summary>
    /// Slot rows in table order; the "before" slot searches depend on this order, not on the ids.
    /// </summary>
    private List<FenbeNex.RuneSlotItem> mRuneSlotItemList = new List<FenbeNex.RuneSlotItem>();
    private Dictionary<int, FenbeNex.RuneSlotItem> mRuneSlotItemDic = new Dictionary<int, FenbeNex.RuneSlotItem>();

    public void Initlize()
    {
        // A repeated mID in a table leaves the later row in the dictionary while both rows stay in
        // the list. If GetData returns null, the list field becomes null and GetRuneItemList
        // returns null.
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Rune, FenbeNex.RuneItem>("Rune", false, true);
        mRuneItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.RuneItem>();
        if (mRuneItemList != null)
        {
            for (int i = 0; i < mRuneItemList.Count; ++i)
            {
                mRuneItemDic[mRuneItemList[i].mID] = mRuneItemList[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Property, FenbeNex.PropertyItem>("Property", false, true);
        List<FenbeNex.PropertyItem> propertyItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.PropertyItem>();
        if (propertyItemList != null)
        {
            for (int i = 0; i < propertyItemList.Count; ++i)
            {
                mPropertyItemDic[propertyItemList[i].mID] = propertyItemList[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.RuneSlot, FenbeNex.RuneSlotItem>("RuneSlot", false, true);
        mRuneSlotItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.RuneSlotItem>();
        if (mRuneSlotItemList != null)
        {
            for (int i = 0; i < mRuneSlotItemList.Count; ++i)
            {
                mRuneSlotItemDic[mRuneSlotItemList[i].mID] = mRuneSlotItemList[i];
            }
        }
    }

    public FenbeNex.RuneItem GetRuneItemByID(int id)
    {
        FenbeNex.RuneItem item = null;
        mRuneItemDic.TryGetValue(id, out item);
        return item;
    }

    public List<FenbeNex.RuneItem> GetRuneItemList()
    {
        return mRuneItemList;
    }

    public FenbeNex.PropertyItem GetPropertyItemByID(int id)
    {
        FenbeNex.PropertyItem item = null;
        mPropertyItemDic.TryGetValue(id, out item);
        return item;
    }

    public FenbeNex.RuneSlotItem GetRuneSlotItemByID(int id)
    {
        FenbeNex.RuneSlotItem item = null;
        mRuneSlotItemDic.TryGetValue(id, out item);
        return item;
    }

    public List<FenbeNex.RuneSlotItem> GetRuneSlotItemList()
    {
        return mRuneSlotItemList;
    }

    /// <summary>
    /// Parses the rune's mProperty string. An unknown id is logged and yields an empty list, so a
    /// caller that sums properties just gets no contribution from it.
    /// </summary>
    public List<PropData> CSVStringToPropDataList(int runeId)
    {
        FenbeNex.RuneItem item = GetRuneItemByID(runeId);
        if (item != null)
        {
            return CSVStringToPropDataList(item.mProperty);
        }
        else
        {
            Debug.LogError("未知rune id  " + runeId);
            return new List<PropData>();
        }
    }

    /// <summary>
    /// Parses "id#value#id#value...", for example "3#1.5#7#20" gives {3:1.5},{7:20}. An odd count
    /// of fields or a non-numeric field throws. float.Parse uses the invariant culture's decimal
    /// separator.
    /// </summary>
    public List<PropData> CSVStringToPropDataList(string s)
    {
        List<PropData> propList = new List<PropData>();
        string[] sArray = s.Split(new Char[] { '#' });
        for (int i = 0; i < sArray.Length; i += 2)
        {
            propList.Add(new PropData { id = int.Parse(sArray[i]), value = float.Parse(sArray[i + 1], CultureInfo.InvariantCulture) });
        }
        return propList;
    }

    /// <summary>
    /// 获取之前同类型的slot
    /// </summary>
    public FenbeNex.RuneSlotItem GetBeforeSameTypeSlotItem(int slotId)
    {
        // "Before" means earlier in table order. index stays -1 when slotId is absent and is 0 for
        // the first row; both cases return null.
        int index = -1;
        for (int i = 0; i < mRuneSlotItemList.Count; ++i)
        {
            if (mRuneSlotItemList[i].mID == slotId)
            {
                index = i;
                break;
            }
        }

        if (index <= 0)
        {
            return null;
        }
        FenbeNex.RuneSlotItem item = GetRuneSlotItemByID(slotId);
        if (item == null)
        {
            Debug.LogError("未知slotId");
            return null;
        }
        // Walks backward from the row just above, so the nearest earlier slot with the same mType
        // wins. With types A,B,A,B and the last slot as input, the second row (B) is returned.
        for (int i = index - 1; i >= 0; --i)
        {
            if (mRuneSlotItemList[i].mType == item.mType)
            {
                return mRuneSlotItemList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取 Limit level 前一个slot
    /// </summary>
    public FenbeNex.RuneSlotItem GetBeforeLimitLevelSlotItem(int slotId)
    {
        int index = -1;
        for (int i = 0; i < mRuneSlotItemList.Count; ++i)
        {
            if (mRuneSlotItemList[i].mID == slotId)
            {
                index = i;
                break;
            }
        }

        if (index <= 0)
        {
            return null;
        }
        FenbeNex.RuneSlotItem item = GetRuneSlotItemByID(slotId);
        if (item == null)
        {
            Debug.LogError("未知slotId");
            return null;
        }
        // Unlike the same-type search, this scans the whole list from the start and returns the
        // first slot whose mLimitLevel is one less than this slot's, wherever it sits. A limit of
        // 5 finds the first slot with limit 4. The position check above only rules out the first
        // and unknown slots.
        for (int i = 0; i < mRuneSlotItemList.Count; ++i)
        {
            if (mRuneSlotItemList[i].mLimitLevel == item.mLimitLevel - 1)
            {
                return mRuneSlotItemList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 增加所有的属性
    /// </summary>
    public List<PropData> AddAllProp(List<PropData> propDatas)
    {
        // Sums values sharing an id, so {3:1},{7:2},{3:0.5} becomes {3:1.5},{7:2}.
        Dictionary<int, float> allPropValDic = new Dictionary<int, float>();
        for (int i = 0; i < propDatas.Count; ++i)
        {
            if (allPropValDic.ContainsKey(propDatas[i].id))
            {
                allPropValDic[propDatas[i].id] += propDatas[i].value;
            }
            else
            {
                allPropValDic.Add(propDatas[i].id, propDatas[i].value);
            }
        }
        List<PropData> res = new List<PropData>();
        var enumerator = allPropValDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            res.Add(new PropData { id = enumerator.Current.Key, value = enumerator.Current.Value });
        }

        // Sorting by ascending id makes the output order independent of the dictionary's
        // enumeration order.
        res.Sort(PropDataComp);
        return res;
    }
    int PropDataComp(PropData x, PropData y)
    {
        return x.id.CompareTo(y.id);
    }
}
