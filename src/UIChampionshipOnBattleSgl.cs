/*
 * Singleton host for the team panel. Open loads the prefab under the "UIRootCache" object once,
 * registers it with UIRootCacheManager and passes each snapshot to the panel's SetDisplay. The
 * panel's active state follows this singleton's enabled state, and destroying the singleton
 * destroys the panel.
 */
using System;
using UnityEngine;
using GSProto;

public class UIChampionshipOnBattleSgl : LMMonoSignleton<UIChampionshipOnBattleSgl>
{

    static string mPrefabPath = "UI/ChampionshipOnBattle";
    /// <summary>
    /// Static, so one panel is shared. It is cleared in OnDestroy so that the next Open loads a new
    /// one.
    /// </summary>
    static GameObject mPrefaObj;

    public void Open(CMD_CHAMPIONSHIP_CLICK_ATTEND_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Later calls reuse the existing panel and only refresh its display.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ChampionshipOnBattle, gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIChampionshipOnBattleScript script = mPrefaObj.GetComponent<UIChampionshipOnBattleScript>();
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
    /// Hides only when UIRootCacheManager.DoPop reports success for this entry.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ChampionshipOnBattle))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Destroying the singleton's object runs its OnDestroy, which destroys the panel as well.
    /// </summary>
    public static void Hidden()
    {
        UIChampionshipOnBattleSgl instance = LMMonoSignleton<UIChampionshipOnBattleSgl>.GetInstanceWithoutCreate();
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
