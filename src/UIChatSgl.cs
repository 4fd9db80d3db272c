/*
 * Singleton that builds the chat window from the "UI/Chat" resource under the "UIRootCache" object
 * and keeps the window in step with its own lifetime. Open instantiates and registers the window
 * with UIRootCacheManager, then asks its UIChat component to open. Enabling or disabling the
 * singleton shows or hides the window, and destroying the singleton destroys the window. PopHidden
 * destroys the singleton only when the cache manager reports a successful pop.
 */
using UnityEngine;
using System;
using FenbeNex;


public class UIChatSgl : LMMonoSignleton<UIChatSgl>
{

    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/Chat";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Only the first Open instantiates and pushes; later calls reuse the same instance and
            // just reopen it.
            if (mPrefaObj == null)
            {
                GameObject prefab = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Chat, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            UIChat script = mPrefaObj.GetComponent<UIChat>();

            if (script != null)
            {
                script.Open(string.Empty);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    private void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }

        mPrefaObj = null;
    }

    private void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Chat))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIChatSgl chatRef = LMMonoSignleton<UIChatSgl>.GetInstanceWithoutCreate();
        if (chatRef != null)
        {
            GameObject.Destroy(chatRef.gameObject);
        }
    }
}
