/*
 * Keeps a single wild daily-task window under "UIRootCache". The first Open loads the prefab and
 * pushes it to UIRootCacheManager under the same enFuncName_DayTask key that UIDayTaskSgl uses.
 * Every Open, the first or a later one, calls WildDayTaskScript.Open, which requests fresh data.
 * PopHidden destroys the singleton after a successful pop, and its OnDestroy destroys the window.
 * OnEnable and OnDisable mirror the singleton's active state onto the window.
 */
using System;
using GSProto;
using UnityEngine;

public class WildDayTaskSgl : LMMonoSignleton<WildDayTaskSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/WildClient/WildDayTask";
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (null != rootObj)
        {
            // Only the first Open instantiates the prefab and pushes it; both branches then call
            // script.Open so every call re-requests data.
            if (null == mPrefaObj)
            {
                GameObject infoPfb = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, infoPfb);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_DayTask, this.gameObject), true);
                WildDayTaskScript script = mPrefaObj.GetComponent<WildDayTaskScript>();
                if (null != script)
                {
                    script.Open();
                }
            }
            else
            {
                WildDayTaskScript script = mPrefaObj.GetComponent<WildDayTaskScript>();
                if (null != script)
                {
                    script.Open();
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
        if (null != mPrefaObj)
        {
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    public static void PopHidden()
    {
        // The singleton is destroyed only when DoPop reports that the day-task entry was popped.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_DayTask))
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        WildDayTaskSgl obj = LMMonoSignleton<WildDayTaskSgl>.GetInstanceWithoutCreate();
        if (null != obj)
        {
            UnityEngine.Object.Destroy(obj.gameObject);
        }
    }

    /// <summary>
    /// Mirrors this object's active state onto the window, so the cache manager can hide or show it
    /// by toggling the singleton.
    /// </summary>
    void OnEnable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }
    void OnDisable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
}
