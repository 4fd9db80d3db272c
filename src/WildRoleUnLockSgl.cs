/*
 * Hosts the tank-unlock panel under UIRootCache and starts its reveal. Unlike the other panel
 * singletons, it doesn't register with UIRootCacheManager. The panel reference and prefab path are
 * static, so every instance of this class shares them.
 */
using UnityEngine;

public class WildRoleUnLockSgl : LMMonoSignleton<WildRoleUnLockSgl> 
{
    private static GameObject mPrefaObj;
    private static string mPrefabPath = "UI/WildClient/UnLockTank";

    public void Open(bool bIsAutoQueue, int iTankID = 0)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // A reveal starts only when Open builds the panel. While a panel exists, further Open
            // calls and their iTankID are ignored.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                WildRoleUnLockScript script = mPrefaObj.GetComponent<WildRoleUnLockScript>();
                if (script != null)
                {
                    script.Open(bIsAutoQueue,iTankID);
                }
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
            Destroy(mPrefaObj);
        }

        // Clearing the static reference lets the next Open build a fresh panel.
        mPrefaObj = null;
    }

    public static void Hidden()
    {
        WildRoleUnLockSgl _sgl = LMMonoSignleton<WildRoleUnLockSgl>.GetInstanceWithoutCreate();
        if (_sgl != null)
        {
            Destroy(_sgl.gameObject);
        }
    }

    void OnEnable()
    {
        if (mPrefaObj != null)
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
