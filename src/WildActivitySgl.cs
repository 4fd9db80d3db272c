/*
 * A singleton that owns the activity panel's lifetime. Open instantiates the prefab under the
 * UIRootCache object once and registers the panel with the UI stack. On every call it asks the
 * panel to reload. The panel's visibility follows this singleton's enabled state, and destroying
 * the singleton destroys the panel.
 */
using UnityEngine;
using GSProto;

public class WildActivitySgl : LMMonoSignleton<WildActivitySgl>
{
    GameObject mPrefaObj;
    const string mPrefabPath = "UI/WildClient/WildActivity";
    public void Open() {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null) {
            // Only the first Open loads and pushes the panel; later calls reuse the instance.
            if (mPrefaObj == null) {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildActivity, gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            WildActivityScript sc = mPrefaObj.GetComponent<WildActivityScript>();
            if (sc != null) {
                sc.Open();
            }
        }
        else {
            Debug.LogError("rootObj is null!!!");
        }
    }
    void OnDestroy() {
        if (mPrefaObj != null) {
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    void OnEnable() {
        if (mPrefaObj != null) {
            mPrefaObj.gameObject.SetActive(true);
        }
    }
    void OnDisable() {
        if (mPrefaObj != null) {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
    public static void PopHidden() {
        // Destroys the singleton only when the stack pop succeeds; its OnDestroy then removes the
        // panel.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildActivity)) {
            Hidden();
        }
    }
    public static void Hidden() {
        WildActivitySgl sc = LMMonoSignleton<WildActivitySgl>.GetInstanceWithoutCreate();
        if (sc != null) {
            Destroy(sc.gameObject);
        }
    }
}
