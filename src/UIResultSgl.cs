/*
 * A singleton that creates the end-of-match result screen from the "UI/ResultV2" resource under
 * the "UIRootCache" object and passes the game-finish data to its UIResultV2 component. The first
 * Open instantiates the screen and registers it with UIRootCacheManager as enFuncName_Result;
 * later calls reuse it. The instance's active state follows this component's enable state, and
 * destroying the singleton destroys the instance. The vote and friend-request methods used by
 * UIResultItem pass straight through to UIResultV2.
 */
using System;
using UnityEngine;
using LMMsg = GSProto;
/// <summary>
/// 结算界面
/// </summary>
public class UIResultSgl : LMMonoSignleton<UIResultSgl>
{
    /// <summary>
    /// 预设对象
    /// </summary>
    private GameObject mPrefaObj;

    /// <summary>
    /// 预设路径
    /// </summary>
    private string mPrefabPath = "UI/ResultV2";


    /// <summary>
    /// 打开
    /// </summary>
    /// <param name="data">CMD_GAME_FINISH_SC</param>
    public void Open(GSProto.CMD_GAME_FINISH_SC data)
    {
        GameObject UIRootCache = GameObject.Find("UIRootCache");
        // Without a UIRootCache object nothing is created and only an error is logged.
        if (UIRootCache != null)
        {
            //UI未创建
            if (mPrefaObj == null)
            {
                // UI预设实例
                GameObject perfabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(UIRootCache, perfabObj);
                // The screen is registered only when it is created, so repeated Open calls don't
                // push it again.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Result, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            //显示到下层界面上的root节点
            UIResultV2 ui = mPrefaObj.GetComponent<UIResultV2>();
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

    /// <summary>
    /// 销毁节点
    /// </summary>
    public static void PopHidden()
    {
        // The singleton is destroyed only when DoPop reports success for enFuncName_Result.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Result))
        {
            Hidden();
        }
    }

    /// <summary>
    /// 销毁节点
    /// </summary>
    public static void Hidden()
    {
        UIResultSgl instance = UIResultSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            // Destroying the singleton runs OnDestroy, which also removes the screen instance.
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

    /// <summary>
    /// 是否点赞过
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public bool IsZan(string str)
    {
        // Requires Open to have created mPrefaObj; this method and the three below dereference it
        // without a check.
        return mPrefaObj.GetComponent<UIResultV2>().isZan(str);
    }

    /// <summary>
    /// 记录点赞
    /// </summary>
    /// <param name="str"></param>
    /// <param name="b"></param>
    public void SetZan(string str, bool b)
    {
        mPrefaObj.GetComponent<UIResultV2>().SetZan(str, b);
    }

    /// <summary>
    /// 是否发送过好友请求
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public bool IsSendFriedReq(string str)
    {
        return mPrefaObj.GetComponent<UIResultV2>().IsSendFriedReq(str);
    }

    public void SetSendFriedReq(string str, bool b)
    {
        mPrefaObj.GetComponent<UIResultV2>().SetSendFriedReq(str, b);
    }
}
