/*
 * Singleton host for the team join-request window. Open instantiates the window prefab under
 * "UIRootCache" once and registers it with the UI cache stack. It then opens the list on every
 * call. Enabling or disabling the singleton shows or hides the window. PopHidden pops the entry
 * and destroys the singleton, whose OnDestroy then destroys the window.
 */
using UnityEngine;
using FenbeNex;

public class WildFightTeamApplySgl : LMMonoSignleton<WildFightTeamApplySgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/WildTeamApplyList";

    /// <summary>
    /// 可配置,如果创建方法有改动，注意检查
    /// </summary>
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is instantiated and pushed only once per singleton, so calling Open again
            // just refreshes the existing window.
            if (mPrefaObj == null)
            {
                GameObject logServerPrefab = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, logServerPrefab);
                // Registers the singleton's own gameObject, not the window instance, so the cache
                // stack's handling applies to the singleton.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildFightTeamApply, gameObject, UIPriority.Default), false, UIPriority.Default);
            }
            WildFightTeamApplyScript script = mPrefaObj.GetComponent<WildFightTeamApplyScript>();
            if (script != null)
            {
                script.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// 可配置,如果以后生成的方式改动请更改引用
    /// </summary>
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            UnityEngine.Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    /// <summary>
    /// Mirrors the singleton's active state onto the window instance.
    /// </summary>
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

    public static void PopHidden()
    {
        // The singleton is destroyed only when DoPop reports that the entry was popped.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildFightTeamApply))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildFightTeamApplySgl instance = LMMonoSignleton<WildFightTeamApplySgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            // Destroying the singleton runs its OnDestroy, which also destroys the window
            // instance.
            UnityEngine.Object.Destroy(instance.gameObject);
        }
    }
}
