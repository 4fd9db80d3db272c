/*
 * Hosts the password panel as a singleton: it loads the panel prefab under the UIRootCache object,
 * registers it on the UI stack, and forwards the confirm callback to the panel. Enabling or
 * disabling the host shows or hides the panel, and destroying the host destroys the panel.
 * PopHidden removes the stack entry and then destroys the host.
 */
using UnityEngine;
using System;

public class UIPassworldInputSgl : LMMonoSignleton<UIPassworldInputSgl>
{
    private GameObject mPrefaObj;

    private readonly string mPrefabPath = "UI/PasswordInput";

    public void Open(UIPassworldInput.Confirm c)
    {
        // Without a UIRootCache object nothing is created and only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // The prefab is created and pushed only once, so a repeated Open replaces the
            // callback and starts a new, empty entry.
            if (mPrefaObj == null)
            {
                GameObject prefeb = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefeb);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_PasswordInput, this.gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            UIPassworldInput input = mPrefaObj.GetComponent<UIPassworldInput>();
            if (input != null)
            {
                input.Open(c);
            }

        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    void OnDestroy()
    {

        // Destroying the host also tears down the panel it created, so a later Open on a new host
        // loads a fresh panel.
        if (mPrefaObj != null)
            GameObject.Destroy(mPrefaObj);
        mPrefaObj = null;
    }

    public static void PopHidden()
    {
        // Hidden runs only when DoPop returns true, so a failed pop leaves the host and panel in
        // place.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_PasswordInput))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        // When no host exists, there is nothing to destroy.
        UIPassworldInputSgl cache = UIPassworldInputSgl.GetInstanceWithoutCreate();
        if (cache != null)
            GameObject.Destroy(cache.gameObject);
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
