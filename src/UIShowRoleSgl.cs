/*
 * Owns the role selection display as a singleton GameObject. Open attaches the prefab under
 * "UIRootCache" and pushes a cache entry. Destroying the singleton destroys the display.
 */
using System;
using UnityEngine;
public class UIShowRoleSgl : LMMonoSignleton<UIShowRoleSgl>
{
    GameObject mPrefaObj = null;

    string mPrefabPath = "UI/SelectTank";
	
    /// <summary>
    /// Unlike the other panels, each call loads and attaches a new instance, and mPrefaObj then
    /// refers to the newest one. The cache entry is pushed only if AddChild returned an object.
    /// </summary>
    public void Open()
    {
        GameObject stUIRootCacheObj = GameObject.Find("UIRootCache");
        if (stUIRootCacheObj != null)
        {
            var go = (GameObject)Resources.Load(mPrefabPath);
            mPrefaObj = NGUITools.AddChild(stUIRootCacheObj, go);
            if (mPrefaObj != null)
            {
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ShowRole, this.gameObject, UIPriority.Default), true, UIPriority.Default);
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
        UIShowRoleSgl rankSgl = LMMonoSignleton<UIShowRoleSgl>.GetInstanceWithoutCreate();
        if (rankSgl != null)
        {
            GameObject.Destroy(rankSgl.gameObject);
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
