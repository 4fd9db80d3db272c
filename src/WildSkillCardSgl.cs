using UnityEngine;

/// <summary>
/// Owns one instance of the skill card prefab under "UIRootCache";
/// destroying this singleton's object also destroys that instance.
/// </summary>
public class WildSkillCardSgl : LMMonoSignleton<WildSkillCardSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/SkillCard";

    /// <summary>
    /// Opens the skill card window. Only the window is made here; no script of src shows the card
    /// data in it, so skillItemInfo and selectCard are not used yet.
    /// </summary>
    public void Open(TankItemInfo skillItemInfo, ChangeSelectCard selectCard = null)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRoleDetail, gameObject, UIPriority.Default), true, UIPriority.Default);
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
