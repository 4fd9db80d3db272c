/*
 * Opens the authorization input box. On the first Open, the singleton loads the prefab under
 * UIRootCache, registers the new prefab instance with UIRootCacheManager, and opens the
 * UIMessageAuthInputScript on it; later Opens only refresh it. PopHidden pops the entry and
 * destroys the singleton, whose OnDestroy destroys the instance.
 */
using UnityEngine;
using System;

public class UIMessageAuthInput : LMMonoSignleton<UIMessageAuthInput>
{
    private string mPrefabPath = "UI/MessageAuthorizationBox";
    private GameObject mPrefaObj = null;

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            UIMessageAuthInputScript shopSceneScript = null;
            // An existing instance is only refreshed and the method returns, so there is no second
            // push and no animation.
            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIMessageAuthInputScript>();
                if (shopSceneScript != null)
                {
                    shopSceneScript.Refresh(messageBoxData, callback);
                }
                return;
            }

            GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
            mPrefaObj = NGUITools.AddChild(rootObj, prefab);
            // This entry holds the prefab instance rather than the singleton's GameObject, passes
            // true where the other boxes pass false, and uses the enFuncName_MessageBox key, which
            // PopHidden below pops by.
            UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_MessageBox, mPrefaObj, UIPriority.Default), true, UIPriority.Default);

            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIMessageAuthInputScript>();
                if (shopSceneScript != null)
                {
                    shopSceneScript.Open(messageBoxData, callback);
                }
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

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_MessageBox))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Destroys the singleton without popping the manager entry; if no instance exists, nothing
    /// happens.
    /// </summary>
    public static void Hidden()
    {
        UIMessageAuthInput instance = LMMonoSignleton<UIMessageAuthInput>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

    }


}
