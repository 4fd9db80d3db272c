/*
 * Loads the UI/WildClient/Feedback prefab as a child of the scene object named UIRootCache the
 * first time Open finds that object, keeps the instance in mPrefaObj, and on every Open asks its
 * UIEvaluate component to display. The instance follows this holder: enabling or disabling the
 * holder shows or hides it, and destroying the holder, which Hidden does, destroys it as well.
 */
using System;
using UnityEngine;
using FenbeNex;

public class UIEvaluateSgl : LMMonoSignleton<UIEvaluateSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/Feedback";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is created and handed to UIRootCacheManager.DoPush only once per holder;
            // later Open calls reuse the instance and just redisplay it.
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Evaluate, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIEvaluate feedBackItemScript = mPrefaObj.GetComponent<UIEvaluate>();
            if (feedBackItemScript != null)
            {
                feedBackItemScript.SetDisplay();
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Evaluate))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIEvaluateSgl instance = UIEvaluateSgl.GetInstanceWithoutCreate();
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
