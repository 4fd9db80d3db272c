/*
 * Owns the head selection window. Open finds UIRootCache, instantiates the prefab under it once,
 * pushes an entry onto UIRootCacheManager, and refreshes the slots on every call. The prefab is
 * shown, hidden and destroyed together with this singleton's game object. PopHidden destroys the
 * singleton only when the pop succeeds.
 */
using System;
using GSProto;
using UnityEngine;

public class WildActorHeadSelectSgl : LMMonoSignleton<WildActorHeadSelectSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/RoleInfoHeadSelect";

    public void Open()
    {
        // If no object named UIRootCache exists, only an error is logged, and the window is
        // neither created nor refreshed.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Creation and the push happen once while mPrefaObj exists; later calls only run
            // SetDisplay again.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = (GameObject)NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildActorHeadSelect, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            WildActorHeadSelectScript mWildActorHeadSelectScript = mPrefaObj.GetComponent<WildActorHeadSelectScript>();
            if (mWildActorHeadSelectScript != null)
            {
                mWildActorHeadSelectScript.SetDisplay();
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
        bool ret = UIRootCacheManager.DoPop(enFuncName.enFuncName_WildActorHeadSelect);
        if (ret)
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildActorHeadSelectSgl single = WildActorHeadSelectSgl.GetInstanceWithoutCreate();
        if (single != null)
        {
            GameObject.Destroy(single.gameObject);
        }
    }
}
