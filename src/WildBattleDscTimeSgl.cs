/*
 * Singleton that owns the countdown popup. Open instantiates the prefab from Resources under the
 * UIRootCache object on first use and forwards the number and side to WildBattleDscTimeScript.
 * Hidden destroys the singleton, whose OnDestroy removes the popup. OnEnable and OnDisable mirror
 * the singleton's active state onto the popup, because it is parented elsewhere.
 */
using UnityEngine;

/// <summary>
/// 野区 倒数计时
/// </summary>
public class WildBattleDscTimeSgl : LMMonoSignleton<WildBattleDscTimeSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/GameDscTips";
    
    /// <summary>
    /// roomSide defaults to 0, which the script treats as keeping the previous side. Without a
    /// UIRootCache object, Open only logs an error.
    /// </summary>
    public void Open(int iNum, int roomSide = 0)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
            }

            WildBattleDscTimeScript script = mPrefaObj.GetComponent<WildBattleDscTimeScript>();
            if (script != null)
            {
                script.SetDisplay(iNum,roomSide);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {

        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    public static void Hidden()
    {
        WildBattleDscTimeSgl instance = LMMonoSignleton<WildBattleDscTimeSgl>.GetInstanceWithoutCreate();
        if(instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }

    void OnEnable()
    {
        if(mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
}
