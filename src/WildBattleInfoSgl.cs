/*
 * Singleton that creates the battle-info prefab under the object named UIRootCache on the first
 * Open and registers it with UIRootCacheManager. It then forwards each Open to the prefab's
 * WildBattleInfoScript. The prefab is shown or hidden along with this component, and destroyed
 * with it. PopHidden pops the cache entry and, only if that succeeds, destroys the singleton's
 * GameObject.
 */
using UnityEngine;

public class WildBattleInfoSgl : LMMonoSignleton<WildBattleInfoSgl> {

    string mPrefabPath = "UI/WildClient/BattleInfo";

    GameObject mPrefaObj;

    public void Open(WildModelInfo info)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Later Opens reuse this instance, and the push is not repeated.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildChest, gameObject, UIPriority.Default), false, UIPriority.Default);
            }
            WildBattleInfoScript obj = mPrefaObj.GetComponent<WildBattleInfoScript>();
            if (obj != null)
            {
                obj.Open(info);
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
        if(UIRootCacheManager.DoPop(enFuncName.enFuncName_WildChest) == true)
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        WildBattleInfoSgl instance = WildBattleInfoSgl.GetInstanceWithoutCreate() as WildBattleInfoSgl;
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
    }
}
