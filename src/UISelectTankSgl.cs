/*
 * Lazily loads the SelectedTank prefab under the scene object named UIRootCache, registers with
 * UIRootCacheManager on first open, and forwards each Open to the prefab's UISelectTank script.
 * The instance's life follows this singleton: enabling or disabling the singleton shows or hides
 * it. Destroying the singleton also destroys the instance, whether that happens directly through
 * Hidden or after a successful pop in PopHidden.
 */
using System;
using UnityEngine;

public class UISelectTankSgl : LMMonoSignleton<UISelectTankSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/WildClient/SelectedTank";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // The prefab is instantiated and pushed only once; later Open calls reuse the same
            // instance and only refresh it.
            if (null == mPrefaObj)
            {
                GameObject OBJ = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, OBJ);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_TankInitialskill, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            UISelectTank nUIScript = mPrefaObj.GetComponent<UISelectTank>();

            if (null != nUIScript)
            {
                nUIScript.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        if (null != mPrefaObj)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    public static void PopHidden()
    {
        if (true == UIRootCacheManager.DoPop(enFuncName.enFuncName_TankInitialskill))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UISelectTankSgl ui = GetInstanceWithoutCreate();
        if (null != ui)
        {
            GameObject.Destroy(ui.gameObject);
        }
    }

    void OnEnable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
}
