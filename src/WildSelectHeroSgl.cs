/*
 * Singleton that owns the room hero-selection panel. The first Open of either kind loads the
 * prefab from Resources, adds it under the UIRootCache object with NGUITools, and pushes a
 * WildSelectRole entry onto UIRootCacheManager. Later calls reuse that instance and only pass the
 * server response on to WildSelectHeroScript.Open. Enabling or disabling the singleton shows or
 * hides the panel. PopHidden pops the entry and destroys the singleton, whose OnDestroy then
 * destroys the panel.
 */
using System;
using UnityEngine;
using GSProto;

/// <summary>
/// 手游选择英雄界面
/// </summary>
public class WildSelectHeroSgl : LMMonoSignleton<WildSelectHeroSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/SelectHero";

    /// <summary>
    /// 打开创建房间成功后的界面
    /// </summary>
    /// <param name="data"></param>
    public void Open(CMD_CREATE_ROOM_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Loading and pushing happen once per panel instance, so a repeat Open refreshes the
            // panel without a second push.
            if (mPrefaObj == null)
            {
                GameObject dataTemplate1 = (GameObject)UnityEngine.Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, dataTemplate1);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSelectRole, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildSelectHeroScript script = mPrefaObj.GetComponent<WildSelectHeroScript>();
            if (script != null)
            {
                script.Open(data);
            }
        }
        else
        {
            // Without UIRootCache, nothing is created or pushed.
            UnityEngine.Debug.LogError("rootObj is null!!!");
        }
    }
    /// <summary>
    /// 打开加入房间成功后的界面
    /// </summary>
    /// <param name="data"></param>
    public void Open(CMD_JOIN_ROOM_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject dataTemplate1 = (GameObject)UnityEngine.Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, dataTemplate1);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSelectRole, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildSelectHeroScript script = mPrefaObj.GetComponent<WildSelectHeroScript>();
            if (script != null)
            {
                script.Open(data);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("rootObj is null!!!");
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

    private void OnEnable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(true);
    }

    private void OnDisable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(false);
    }

    public static void PopHidden()
    {
        // The singleton is destroyed only when the pop reports success.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildSelectRole))
        {
            Hidden();
        }
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public static void Hidden()
    {
        WildSelectHeroSgl instance = LMMonoSignleton<WildSelectHeroSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }
}
