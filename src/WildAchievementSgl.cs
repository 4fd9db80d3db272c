/*
 * Owns the achievement window. Open finds the UIRootCache object, instantiates the prefab under it
 * on first use, pushes an entry onto UIRootCacheManager, and asks WildAchievementScript to query
 * data on every call. The prefab follows this singleton's game object: it is active when the
 * singleton is enabled, hidden when disabled, and destroyed with it. PopHidden destroys the
 * singleton only when the pop succeeds.
 */
using UnityEngine;
using System;
using GSProto;
using FenbeNex;

public class WildAchievementSgl : LMMonoSignleton<WildAchievementSgl>
{

    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/WildAchievement";
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Instantiation and the push happen once while mPrefaObj exists; later Open calls
            // reuse the instance and only refresh its data.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = (GameObject)NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildAchievement, this.gameObject, UIPriority.Default), false, UIPriority.Default);
            }
            WildAchievementScript mWildAchievementScript = mPrefaObj.GetComponent<WildAchievementScript>();
            if (mWildAchievementScript != null)
            {
                mWildAchievementScript.Open();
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
            UnityEngine.Object.Destroy(mPrefaObj);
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

    public static void PopHidden()
    {
        bool ret = UIRootCacheManager.DoPop(enFuncName.enFuncName_WildAchievement);
        if (ret)
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildAchievementSgl single = WildAchievementSgl.GetInstanceWithoutCreate();
        if (single != null)
        {
            GameObject.Destroy(single.gameObject);
        }
    }
}
