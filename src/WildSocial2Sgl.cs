/*
 * A singleton that creates the social prefab under the UI cache root on first open and registers
 * it with the cache manager's stack. On every open it refreshes the prefab's display. The prefab's
 * active state follows this object's enable state, and destroying this object destroys the prefab.
 */
using UnityEngine;

public class WildSocial2Sgl : LMMonoSignleton<WildSocial2Sgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/Social2";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject res = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, res);

                // The push happens only when the prefab is first created, so reopening just
                // refreshes the existing panel.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSocial2, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildSocial2Script _WildSocial2Script = mPrefaObj.GetComponent<WildSocial2Script>();
            if (_WildSocial2Script != null)
            {
                _WildSocial2Script.SetDisplay();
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
            mPrefaObj.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// The singleton is destroyed only if the cache manager reports that the pop succeeded.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildSocial2))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
	    WildSocial2Sgl _instance = LMMonoSignleton<WildSocial2Sgl>.GetInstanceWithoutCreate();
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
        }
    }
}
