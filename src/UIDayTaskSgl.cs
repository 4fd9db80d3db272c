/*
 * Keeps a single daily-task window alive under the "UIRootCache" object. The first Open loads the
 * prefab, registers it with UIRootCacheManager and passes the data to UIDayTaskScript.Open. Later
 * calls only refresh the existing window. Closing pops the registration and destroys this
 * singleton, and its OnDestroy then destroys the prefab instance. Enabling or disabling the
 * singleton shows or hides the window with it.
 */
using System;
using GSProto;
using UnityEngine;

public class UIDayTaskSgl : LMMonoSignleton<UIDayTaskSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/DayTask";

    public void Open(CMD_DAY_TASK_REQ_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (null != rootObj)
        {
            // Only the first Open builds the window and pushes it onto the cache stack; later
            // calls reuse it through RefreshUI, so a window is never pushed twice.
            if (null == mPrefaObj)
            {
                GameObject infoPfb = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, infoPfb);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_DayTask, this.gameObject), true);
                UIDayTaskScript script = mPrefaObj.GetComponent<UIDayTaskScript>();
                if (null != script)
                {
                    script.Open(data);
                }
            }
            else
            {
                UIDayTaskScript script = mPrefaObj.GetComponent<UIDayTaskScript>();
                if (null != script)
                {
                    script.RefreshUI(data);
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
        UIDayTaskSgl obj = LMMonoSignleton<UIDayTaskSgl>.GetInstanceWithoutCreate();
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
