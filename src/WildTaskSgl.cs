/*
 * A singleton that creates the task window prefab under the UI cache root on first open, pushes it
 * onto the cache manager's stack, and opens it on the day task tab. The prefab's active state
 * follows this object's enable state, and destroying this object destroys the prefab. PopHidden
 * and Hidden destroy the singleton itself.
 */
using UnityEngine;

public class WildTaskSgl : LMMonoSignleton<WildTaskSgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/WildTask";

    public void Open() 
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject res = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, res);

                // The push happens only on first creation. The push flag here is false, where the
                // social window passes true.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildTask, this.gameObject,UIPriority.Default), false, UIPriority.Default);
            }

            WildTaskScript wildMultipleTaskScript = mPrefaObj.GetComponent<WildTaskScript>();
            if (wildMultipleTaskScript != null)
            {
                wildMultipleTaskScript.Open(enTypeWildTaskTab.enTypeWildTaskTab_DayTask);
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

        mPrefaObj = null;
    }

    void OnEnable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(false);
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildTask))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Does nothing when no instance exists, so it can be called even if the window was never
    /// opened.
    /// </summary>
    public static void Hidden()
    {
	    WildTaskSgl _instance = LMMonoSignleton<WildTaskSgl>.GetInstanceWithoutCreate();
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
        }
    }
}
