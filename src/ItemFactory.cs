/*
 * Indexes the Item table by id and resolves award references to item rows. GetItem by award type
 * maps plain items directly, maps each known prop id to a fixed item id, and maps tanks through
 * TankFactory's item id. Anything else logs an error and returns null. The two CSV methods split a
 * '#'-separated string into type, id and value triples: one turns them into GameItem objects
 * through that lookup, the other into protocol AwardUnit objects. Initlize must run first, or
 * every lookup returns null.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;

/// <summary>
/// One parsed award entry: its resolved item row, its amount, its award type and, for props only,
/// the prop id.
/// </summary>
public class GameItem
{
   public FenbeNex.ItemItem itemData;
   public int Count;
   public enAwardType type;
   public enPropId propId;
}

/// <summary>
/// 道具物品数据工厂
/// </summary>
public class ItemFactory : LMMonoSignleton<ItemFactory>
{
    private Dictionary<int, FenbeNex.ItemItem> mItemDic = new Dictionary<int, FenbeNex.ItemItem>();

    public ItemFactory()
    {
    }

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Item, FenbeNex.ItemItem>("Item", false, true);
        List<FenbeNex.ItemItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.ItemItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                // A later row with the same mID replaces the earlier one.
                mItemDic[lst[i].mID] = lst[i];
            }
        }
    }

    public FenbeNex.ItemItem GetItem(int iID)
    {
        FenbeNex.ItemItem temp = null;
        if (mItemDic.ContainsKey(iID))
        {
            mItemDic.TryGetValue(iID, out temp);
        }
        return temp;
    }

    //从道具从获取
    public FenbeNex.ItemItem GetItem(int id, enAwardType type,int itemid = 0)
    {
        switch (type)
        {
            case enAwardType.enAwardType_Item:
                return GetItem(id);
            case enAwardType.enAwardType_Prop:
                {
                    switch (id)
                    {
                        case (int)enPropId.enPropId_Diamond:
                            {
                                return GetItem(1008);
                            }
                        case (int)enPropId.enPropId_Gold:
                            {
                                return GetItem(1007);
                            }
                        case (int)enPropId.enPropId_Oil:
                            {
                                return GetItem(1043);
                            }
                        case (int)enPropId.enPropId_Steel:
                            {
                                return GetItem(1042);
                            }
                        case (int)enPropId.enPropId_Bean:
                            {
                                return GetItem(1009);
                            }
                        case (int)enPropId.enPropId_TankTicket:
                            {
                                return GetItem(1021);
                            }
                        case (int)enPropId.enPropId_BuilderCount:
                            {
                                return GetItem(1028);
                            }
                        case (int)enPropId.enPropId_FightTeamContri:
                            {
                                return GetItem(1006);
                            }
                        case (int)enPropId.enPropId_FightTeamCoin:
                            {
                                return GetItem(1002);
                            }
                        case (int)enPropId.enPropId_MergeGodEquip:
                            {
                                // This is the only prop case that uses itemid; with the default of
                                // 0 it looks up item 0.
                                return GetItem(itemid);
                            }
                        default:
                            {
                                // Unknown prop ids log an error and return null rather than
                                // throwing.
                                Debug.LogError("未知类型---");
                                return null;
                            }
                    }
                }
            case enAwardType.enAwardType_Tank:
                {
                    // Returns null when the tank, or its mItemID, has no row.
                    return GetItemIDByTankID(id);
                }
            default:
                Debug.LogError("未知类型");
                break;
        }
        return null;
    }

    //根据坦克ID获取ItemID
    public FenbeNex.ItemItem GetItemIDByTankID(int iTankID)
    {
        FenbeNex.ItemItem temp = null;
        FenbeNex.TankItem oTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (oTankItem != null)
        {
            temp = GetItem(oTankItem.mItemID);
        }
        return temp;
    }

    public int GetEquipType(int iItemID)
    {
        int ret = 0;
        FenbeNex.ItemItem item = GetItem(iItemID);
        if (item != null)
        {
           // Returns 0 when the item is unknown, which EquipSystem treats as not equipment.
           ret  = item.mItemType;
        }
        return ret;
    }

   //CSV格式 解析为对象列表
    public List<GameItem> CSVStringToItemList(string s)
    {
        List<GameItem> r = new List<GameItem>();
        string[] parseString = s.Split('#');
        // Each step reads tokens i, i+1 and i+2 as type, id and count, so six tokens give two
        // items. A string without '#' gives one token and so an empty list. A token count not
        // divisible by three throws IndexOutOfRangeException, and a non-numeric token throws
        // FormatException.
        for(int i = 0;parseString.Length > 1 && i < parseString.Length; i+=3)
        {
            r.Add(new GameItem()
            {
                itemData = GetItem(int.Parse(parseString[i+1]),(GSProto.enAwardType)(int.Parse(parseString[i])), 0),
                Count = int.Parse(parseString[i+2]),
                type = (enAwardType)(int.Parse(parseString[i])),
                propId = ((int.Parse(parseString[i])) == (int)enAwardType.enAwardType_Prop ? (enPropId)(int.Parse(parseString[i+1])) : 0)
            });
        }
        return r;
    }
    //CSV格式 解析为对象列表
    public List<AwardUnit> CSVStringToAwardUnitList(string s)
    {
        List<AwardUnit> r = new List<AwardUnit>();
        string[] parseString = s.Split('#');
        // Uses the same triple layout as CSVStringToItemList but does no item lookup: the three
        // values go straight into iType, iId and iVal.
        if (parseString.Length > 1)//3个一组 35#0#200
        {
            for (int i = 0; i < parseString.Length; i += 3)
            {
                r.Add(new AwardUnit()
                {
                    iType = int.Parse(parseString[i]),
                    iId = int.Parse(parseString[i + 1]),
                    iVal = int.Parse(parseString[i + 2])
                });
            }
        }
        return r;
    }
}
