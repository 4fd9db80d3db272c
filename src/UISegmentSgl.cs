/*
 * Owns the rank rules window as a singleton GameObject. The first Open attaches the prefab under
 * "UIRootCache" and pushes it onto UIRootCacheManager. Every Open passes the title flag to
 * UISegmentAbout.SetDisplay. OnEnable and OnDisable mirror the singleton's active state onto the
 * window, and destroying the singleton destroys the window.
 */
using System;
using UnityEngine;
public class UISegmentSgl : LMMonoSignleton<UISegmentSgl>
{
    GameObject mPrefaObj = null;

    string mPrefabPath = "UI/JunxianDes";
	
    public void Open(bool bIsJueSha)
    {
        GameObject stUIRootCacheObj = GameObject.Find("UIRootCache");
        if (stUIRootCacheObj != null)
        {
            // Only the first call loads the prefab and pushes the cache entry, and later calls
            // refresh the same window.
            if (mPrefaObj == null)
            {
                var go = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(stUIRootCacheObj, go);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Segment, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            UISegmentAbout soRoomScript = mPrefaObj.GetComponent<UISegmentAbout>();
            if (soRoomScript != null)
            {
                soRoomScript.SetDisplay(bIsJueSha);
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
    /// Only a successful pop of the segment entry leads to the singleton being destroyed.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Segment)) Hidden();
    }

    /// <summary>
    /// Destroying the singleton's GameObject runs its OnDestroy, which destroys the window as well.
    /// </summary>
    public static void Hidden()
    {
        UISegmentSgl rankSgl = LMMonoSignleton<UISegmentSgl>.GetInstanceWithoutCreate();
        if (rankSgl != null)
        {
            GameObject.Destroy(rankSgl.gameObject);
        }
    }
}
