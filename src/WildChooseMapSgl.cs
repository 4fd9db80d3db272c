/*
 * Singleton that shows the map-choice panel. Open loads the prefab from Resources once, adds it
 * under the object named UIRootCache and pushes a UI stack entry. On every call it then runs Open
 * on the panel's WildChooseMapScript. The panel follows this object's enabled state and is
 * destroyed with it. PopHidden destroys the singleton only when the stack pop reports success.
 */
using UnityEngine;
 

/// <summary>
/// 自定义地图选择界面单例
/// </summary>
public class WildChooseMapSgl : LMMonoSignleton<WildChooseMapSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/WildChooseMap";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Later calls reuse the panel and skip the push, so each instance adds one stack
            // entry.
            if (mPrefaObj == null)
            {
                var prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildChooseMap, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            WildChooseMapScript script = mPrefaObj.GetComponent<WildChooseMapScript>();
            if (script != null)
            {
                script.Open();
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildChooseMap))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        // Uses the lookup that does not create an instance, so hiding with no instance does
        // nothing.
        var instance = LMMonoSignleton<WildChooseMapSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
    }
}
