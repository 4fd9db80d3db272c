/*
 * Owns the settings panel instance as a singleton. Open creates the panel under the UIRootCache
 * object, pushes it on the UIRootCacheManager stack and calls SetDisplay on it. The panel's active
 * state follows this object's enabled state, and destroying this object destroys the panel, which
 * is how PopHidden and Hidden close it.
 */
using UnityEngine;

public class WildSettingSgl : LMMonoSignleton<WildSettingSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/Setting";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is loaded and pushed only when no panel exists yet, so repeated calls to
            // Open reuse one instance and only refresh it.
            if (mPrefaObj == null)
            {
                GameObject LoadObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, LoadObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSetting, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildSettingScript script = mPrefaObj.GetComponent<WildSettingScript>();
            if (script != null)
            {
                script.SetDisplay();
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

    static public void PopHidden()
    {
        // Hidden runs only when DoPop succeeds for the WildSetting entry.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildSetting))
        {
            Hidden();
        }
    }

    public void OnBtnPlatformAccount()
    {
        if (mPrefaObj != null)
        {
            WildSettingScript script = mPrefaObj.GetComponent<WildSettingScript>();
            if (script != null)
            {
                script.OnBtnPlatformAccount();
            }
        }
    }

    public void OnBtnSocialAccount()
    {
        if (mPrefaObj != null)
        {
            WildSettingScript script = mPrefaObj.GetComponent<WildSettingScript>();
            if (script != null)
            {
                script.OnBtnSocialAccount();
            }
        }
    }
    static public void Hidden()
    {
        WildSettingSgl wild = WildSettingSgl.GetInstanceWithoutCreate();
        if (wild != null)
        {
            // Destroying the singleton object triggers OnDestroy, which also destroys the panel.
            GameObject.Destroy(wild.gameObject);
        }
    }
}
