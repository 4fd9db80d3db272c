/*
 * Singleton that owns the room panel. On the first Open it loads the room prefab, adds it under
 * UIRootCache and pushes a WildRoom entry onto UIRootCacheManager. Every Open then calls the
 * panel's Open. Enabling or disabling the singleton shows or hides the panel. Hidden destroys the
 * singleton's object, whose OnDestroy destroys the panel.
 */
using System;
using UnityEngine;

public class WildRoomSgl : LMMonoSignleton<WildRoomSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/Room";

    public void Open()
    {
        // Without the UIRootCache object nothing is built; only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRoom, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildRoomScript scriptTmp = mPrefaObj.GetComponent<WildRoomScript>();
            if (scriptTmp != null)
            {
                scriptTmp.Open();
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
        // The pop result decides whether the singleton and its panel are destroyed.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildRoom))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildRoomSgl instance = LMMonoSignleton<WildRoomSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
    }
}
