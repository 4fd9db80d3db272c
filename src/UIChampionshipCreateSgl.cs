using UnityEngine;

/// <summary>
/// Owns one instance of the championship create prefab under "UIRootCache";
/// destroying this singleton's object also destroys that instance.
/// </summary>
public class UIChampionshipCreateSgl : LMMonoSignleton<UIChampionshipCreateSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/ChampionshipCreate";

    /// <summary>
    /// Opens the window for creating a championship.
    /// </summary>
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ChampionshipCreate, gameObject, UIPriority.Default), true, UIPriority.Default);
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
