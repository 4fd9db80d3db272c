/*
 * Owns the seven-day reward panel as a singleton GameObject. Open finds the "UIRootCache" object,
 * attaches the panel prefab under it and registers it with UIRootCacheManager, doing both only on
 * the first call. It then calls SevenRewardScript.Open on the panel each time. OnEnable and
 * OnDisable mirror the singleton's active state onto the panel. Destroying the singleton destroys
 * the panel too, which is how Hidden and PopHidden close it.
 */
using System;
using UnityEngine;
public class SevenRewardSgl : LMMonoSignleton<SevenRewardSgl>
{
    GameObject mPrefaObj = null;

    string mPrefabPath = "UI/SevenTask";
    public void Open()
    {
        GameObject stUIRootCacheObj = GameObject.Find("UIRootCache");
        if (stUIRootCacheObj != null)
        {
            // Later calls reuse the existing panel, so the prefab load and the cache push happen
            // once per singleton instance.
            if (mPrefaObj == null)
            {
                var go = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(stUIRootCacheObj, go);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_SevenReward, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            SevenRewardScript rankScript = mPrefaObj.GetComponent<SevenRewardScript>();
            if (rankScript != null)
            {
                rankScript.Open();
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
    /// The singleton is destroyed only when UIRootCacheManager.DoPop reports success for this
    /// panel's entry.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_SevenReward)) Hidden();
    }


    /// <summary>
    /// Destroying the singleton's GameObject triggers its OnDestroy, which also destroys the panel.
    /// </summary>
    public static void Hidden()
    {
        SevenRewardSgl rankSgl = LMMonoSignleton<SevenRewardSgl>.GetInstanceWithoutCreate();
        if (rankSgl != null)
        {
            GameObject.Destroy(rankSgl.gameObject);
        }
    }
}
