/*
 * Singleton that owns the flag picker window. Open instantiates the picker prefab once under the
 * scene object named UIRootCache, registers it with UIRootCacheManager, and on every call forwards
 * the current flag and callback to UIFightTeamFlag.Open. The prefab instance lives as long as this
 * singleton: enabling or disabling the singleton shows or hides it, and Hidden destroys the
 * singleton, whose OnDestroy destroys the instance.
 */
using System;
using UnityEngine;

public class UIFightTeamFlagSgl : LMMonoSignleton<UIFightTeamFlagSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/ChangeFightTeamFlag";
    public void Open(int iFlag, OnFightTeamFlagClick onFightTeamFlagClick)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        
        if (null != rootObj)
        {
            // The prefab is loaded and pushed only on the first Open; later calls reuse the
            // instance and only refresh its contents.
            if (null == mPrefaObj)
            {
                var prefab = UnityEngine.Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeamFlag,this.gameObject,UIPriority.Default), false, UIPriority.Default);
            }

            UIFightTeamFlag uiTeamFlag = mPrefaObj.GetComponent<UIFightTeamFlag>();
            if (null != uiTeamFlag)
            {
                uiTeamFlag.Open(iFlag, onFightTeamFlagClick);
            }
        }
        else
        {
           Debug.LogError("rootObj is null!!!");
        }
    }
    void OnDestroy()
    {
        if (null != mPrefaObj)
        {
            UnityEngine.Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    void OnEnable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

    static public void PopHidden()
    {
        // The window is destroyed only when UIRootCacheManager reports that the entry was popped.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeamFlag))
        {
            Hidden();
        }
    }
    static public void Hidden()
    {
        UIFightTeamFlagSgl uiTeamFlag = LMMonoSignleton<UIFightTeamFlagSgl>.GetInstanceWithoutCreate();
        if (null != uiTeamFlag)
        {
            UnityEngine.Object.Destroy(uiTeamFlag.gameObject);
        }
    }
}
