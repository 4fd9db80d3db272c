/*
 * Singleton that owns the fight team info panel. Open loads the prefab under UIRootCache on first
 * use, pushes its entry to UIRootCacheManager, and passes the team UUID to the panel script on
 * every call. The panel follows this object's enabled state, and PopHidden or Hidden destroy this
 * object, whose OnDestroy destroys the panel.
 */
using UnityEngine;
using System;

public class WildFightTeamInfoSgl : LMMonoSignleton<WildFightTeamInfoSgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/FightTeamInfo";

    public void Open(string strUUID)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Only the first Open instantiates and pushes; a later Open with another UUID reuses
            // the same panel and reloads it.
            if (mPrefaObj == null)
            {
                var obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildFightTeamInfo, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            var script = mPrefaObj.GetComponent<WildFightTeamInfoScript>();
            if (script != null)
            {
                script.Open(strUUID);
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

    #region Static Fun
    public static void PopHidden()
    {
        // Hidden runs only when the cache manager reports that it popped this panel's entry.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildFightTeamInfo))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildFightTeamInfoSgl instance = WildFightTeamInfoSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }

    }
    #endregion
}
