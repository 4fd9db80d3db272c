/*
 * Initlize fills the two part lists from the mName1 and mName2 cells of the Name table, skipping
 * empty cells, and RandomName joins one random first part with one random second part, so it must
 * come after Initlize.
 */
using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 随机名字
/// A random player name: a first part and a second part, each taken from a random row of the
/// Name table.
/// </summary>
public class NameManager : LMMonoSignleton<NameManager>
{
    private List<string> mName1List = new List<string>();
    private List<string> mName2List = new List<string>();

    public void Initlize()
    {
        mName1List.Clear();
        mName2List.Clear();
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Name, NameItem>("Name", false, true);
        List<NameItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<NameItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                if (!string.IsNullOrEmpty(lst[i].mName1))
                {
                    mName1List.Add(lst[i].mName1);
                }
                if (!string.IsNullOrEmpty(lst[i].mName2))
                {
                    mName2List.Add(lst[i].mName2);
                }
            }
        }
    }

    public string RandomName()
    {
        string strName = string.Empty;
        // With int bounds Random.Range leaves out the maximum, so the index runs from 0 to
        // Count-1. An empty list adds nothing, and with both lists empty the name is empty. For
        // example, 3 first parts and 5 second parts give 15 possible names.
        if (mName1List.Count > 0)
        {
            strName += mName1List[UnityEngine.Random.Range(0, mName1List.Count)];
        }
        if (mName2List.Count > 0)
        {
            strName += mName2List[UnityEngine.Random.Range(0, mName2List.Count)];
        }
        return strName;
    }
}
