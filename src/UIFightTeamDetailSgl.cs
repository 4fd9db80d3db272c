/*
 * Owns the single fight-team detail screen. Open loads the UI/FightTeamDetail prefab under the
 * UIRootCache object on first use and forwards every call to its UIFightTeamDetail component.
 * Enabling or disabling this singleton shows or hides the prefab instance. PopHidden removes the
 * screen's stack entry and destroys the singleton, whose OnDestroy destroys the instance.
 */
using UnityEngine;

public class UIFightTeamDetailSgl : LMMonoSignleton<UIFightTeamDetailSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/FightTeamDetail";

    public void Open(string strTeamUUID, bool bRedPoint  = false, enTypeFightTeamDetail enType = enTypeFightTeamDetail.enTypeFightTeamDetail_Info)
    {
        // Without a UIRootCache object, Open only logs an error and nothing is shown.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject obj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                // Registers this singleton's own gameObject with the root cache stack, once per
                // created instance; later opens reuse the prefab and push nothing.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeamDetail, gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIFightTeamDetail mNewInstance = mPrefaObj.GetComponent<UIFightTeamDetail>();
            if (mNewInstance != null)
            {
                mNewInstance.Open(strTeamUUID, bRedPoint, enType);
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
            Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;;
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
        // The singleton is destroyed only if the pop reports success.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeamDetail))
        {
            Hidden();
        }
    }

    public static void Hidden() 
    {
        // GetInstanceWithoutCreate means hiding with no existing screen does nothing.
        UIFightTeamDetailSgl mNewInstance = LMMonoSignleton<UIFightTeamDetailSgl>.GetInstanceWithoutCreate();        
        if (mNewInstance != null)
        {
            Object.Destroy(mNewInstance.gameObject);
        }
    }
}
