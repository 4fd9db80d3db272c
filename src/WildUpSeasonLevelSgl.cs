/*
 * Owns the season level-up popup as a singleton GameObject. Unlike the main panels, it attaches
 * the prefab under "PopUIRootCache" and pushes its cache entry with false as the second argument.
 * Both happen only on the first Open. Every Open passes the season points and the level-up flag to
 * WildUpSeasonLevelScript.Open. OnEnable and OnDisable mirror the singleton's active state onto
 * the popup, and destroying the singleton destroys the popup.
 */
using System;
using UnityEngine;
public class WildUpSeasonLevelSgl : LMMonoSignleton<WildUpSeasonLevelSgl>
{
    GameObject mPrefaObj = null;

    string mPrefabPath = "UI/WildClient/UpSeasonLevel";
    public void Open(int iSeasonPoints, bool IsUpLevel)
    {
        GameObject stUIRootCacheObj = GameObject.Find("PopUIRootCache");
        if (stUIRootCacheObj != null)
        {
            // Later calls reuse the existing popup and only pass in the new values.
            if (mPrefaObj == null)
            {
                var go = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(stUIRootCacheObj, go);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildUpSeasonLevel, this.gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            WildUpSeasonLevelScript wildUpSeasonLevelScript = mPrefaObj.GetComponent<WildUpSeasonLevelScript>();
            if (wildUpSeasonLevelScript != null)
            {
                wildUpSeasonLevelScript.Open(iSeasonPoints, IsUpLevel);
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
    /// <summary>
    /// The singleton is destroyed only when the pop of this popup's entry succeeds.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildUpSeasonLevel)) Hidden();
    }

    /// <summary>
    /// Destroying the singleton runs its OnDestroy, which destroys the popup too.
    /// </summary>
    public static void Hidden()
    {
        WildUpSeasonLevelSgl rankSgl = LMMonoSignleton<WildUpSeasonLevelSgl>.GetInstanceWithoutCreate();
        if (rankSgl != null)
        {
            GameObject.Destroy(rankSgl.gameObject);
        }
    }
}
