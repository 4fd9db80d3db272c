/*
 * Uses the same singleton pattern as UIResultSgl for the "UI/ResultShow" resource. The first Open
 * instantiates the screen under UIRootCache and registers it as enFuncName_ResultShow; every call
 * then passes the data to UIResultShow.Open. PopHidden, called by UIResultShow's countdown,
 * destroys the singleton only if DoPop succeeds; OnDestroy then removes the instance, and OnEnable
 * and OnDisable keep its active state in step.
 */
using System;
using UnityEngine;
/// <summary>
/// 结算界面
/// </summary>
public class UIResultShowSgl : LMMonoSignleton<UIResultShowSgl>
{
    /// <summary>
    /// 预设对象
    /// </summary>
    private GameObject mPrefaObj;

    /// <summary>
    /// 预设路径
    /// </summary>
    private string mPrefabPath = "UI/ResultShow";

    /// <summary>
    /// 打开
    /// </summary>
    /// <param name="data">CMD_GAME_FINISH_SC</param>
    public void Open(GSProto.CMD_GAME_FINISH_SC data)
    {
        GameObject UIRootCache = GameObject.Find("UIRootCache");
        if (UIRootCache != null)
        {
            //UI未创建
            if (mPrefaObj == null)
            {
                // UI预设实例
                GameObject perfabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(UIRootCache, perfabObj);
                // Registered only on first creation; later Open calls reuse the existing instance.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ResultShow, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            //显示到下层界面上的root节点
            UIResultShow ui = mPrefaObj.GetComponent<UIResultShow>();
            if (ui != null)
            {
                ui.Open(data);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// UI销毁
    /// </summary>
    private void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ResultShow))
        {
            Hidden();
        }
    }

    /// <summary>
    /// 销毁节点
    /// </summary>
    public static void Hidden()
    {
        UIResultShowSgl instance = UIResultShowSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            // This runs OnDestroy, which destroys the banner screen as well.
            GameObject.Destroy(instance.gameObject);
        }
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
}
