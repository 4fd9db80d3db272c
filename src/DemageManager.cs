using System.Collections.Generic;
using UnityEngine;
using GSProto;

/// <summary>
/// 伤害飘字
/// Shows the damage and heal numbers over the tanks. The number objects are kept and reused:
/// one hides itself when its animation ends and is taken again for the next hit.
/// </summary>
public class DemageManager : LMMonoSignleton<DemageManager>
{
    private string mPrefabPath = "UI/WildClient/BattleDemageNum";
    private List<WildBattleDemageNumScript> mNumList = new List<WildBattleDemageNumScript>();

    /// <summary>
    /// iNum above 0 is damage, below 0 healing; pos is where the tank's hp bar sits on the UI.
    /// </summary>
    public void PlayBattleDemageNum(Vector3 pos, int iNum, enClientAtt attType)
    {
        WildBattleDemageNumScript numScript = null;
        for (int i = mNumList.Count - 1; i >= 0; --i)
        {
            if (mNumList[i] == null)
            {
                mNumList.RemoveAt(i);
            }
            else if (!mNumList[i].gameObject.activeSelf)
            {
                numScript = mNumList[i];
            }
        }
        if (numScript == null)
        {
            GameObject parent = GameObject.Find("UIRootCache");
            GameObject obj = NGUITools.AddChild(parent != null ? parent : gameObject, Resources.Load(mPrefabPath) as GameObject);
            numScript = obj.GetComponent<WildBattleDemageNumScript>();
            mNumList.Add(numScript);
        }
        numScript.transform.position = pos;
        numScript.SetDisplay(iNum, attType);
    }
}
