/*
 * Loads the UI/FansDetail prefab under the scene object named UIRootCache on the first Open, hands
 * this holder to UIRootCacheManager.DoPush under enFuncName_FansDetail, and on every Open passes
 * the source screen to UIFansDetail.Open. Enabling, disabling or destroying the holder shows,
 * hides or destroys the instance, and PopHidden destroys the holder only when DoPop for
 * enFuncName_FansDetail returns true.
 */
using System;
using UnityEngine;
using FenbeNex;

public class UIFansDetailSgl : LMMonoSignleton<UIFansDetailSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/FansDetail";

    public void Open(enFansSrc enType)
    {
        // If no object named UIRootCache exists, nothing is created or shown and only an error is
        // logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FansDetail, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIFansDetail feedBackItemScript = mPrefaObj.GetComponent<UIFansDetail>();
            if (feedBackItemScript != null)
            {
                // Called every time; the screen subscribes its events and delegates only once.
                feedBackItemScript.Open(enType);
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

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FansDetail))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIFansDetailSgl instance = UIFansDetailSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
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
