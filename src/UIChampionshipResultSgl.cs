/*
 * Singleton host for the result dialog. The first Open loads "UI/ChampionshipResult" under the
 * "UIRootCache" object and pushes it on UIRootCacheManager, while later Opens only call SetDisplay
 * again. Enabling or disabling this object shows or hides the dialog, and destroying it destroys
 * the dialog.
 */
using System;
using UnityEngine;
using GSProto;

public class UIChampionshipResultSgl : LMMonoSignleton<UIChampionshipResultSgl>
{

    static string mPrefabPath = "UI/ChampionshipResult";
    /// <summary>
    /// Static dialog instance shared by every call. It is reset to null in OnDestroy so that a
    /// later Open reloads the prefab.
    /// </summary>
    static GameObject mPrefaObj;

    public void Open(CMD_CHAMPIONSHIP_RESULT_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                // Registered under enFuncName_ChampionshipResult, the same name PopHidden pops.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ChampionshipResult, gameObject, UIPriority.Default), false, UIPriority.Default);
            }
            UIChampionshipResultScript script = mPrefaObj.GetComponent<UIChampionshipResultScript>();
            if (script != null)
            {
                script.SetDisplay(data);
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

    /// <summary>
    /// Only a successful pop of that entry destroys the host.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ChampionshipResult))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIChampionshipResultSgl instance = LMMonoSignleton<UIChampionshipResultSgl>.GetInstanceWithoutCreate();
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
