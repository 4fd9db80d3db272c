using UnityEngine;
using GSProto;

/// <summary>
/// Owns one instance of the championship detail prefab under "UIRootCache";
/// destroying this singleton's object also destroys that instance.
/// </summary>
public class UIChampionshipDetailSgl : LMMonoSignleton<UIChampionshipDetailSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/ChampionshipDetail";

    /// <summary>
    /// Opens the championship detail window. Only the window is made here; no script of src shows
    /// the detail data in it, so data is not used yet.
    /// </summary>
    public void Open(CMD_CHAMPIONSHIP_QUERY_DETAIL_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ChampionshipDetail, gameObject, UIPriority.Default), true, UIPriority.Default);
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
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
}
