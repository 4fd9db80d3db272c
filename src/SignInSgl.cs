/*
 * Owns the sign-in window as a singleton GameObject. The first Open attaches the prefab under
 * "UIRootCache" and pushes it onto UIRootCacheManager. Every Open passes the query data and the
 * fake flag to SignInScript.RefreshUI. OnEnable and OnDisable mirror the singleton's active state
 * onto the window, and destroying the singleton destroys the window.
 */
using UnityEngine;
using System;

public class SignInSgl : LMMonoSignleton<SignInSgl>
{
    GameObject mPrefaObj = null;

    string mPrefabPath = "UI/SignIn";

    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    /// <summary>
    /// Reuses the existing window on later calls, so only the first call loads the prefab and
    /// pushes the cache entry.
    /// </summary>
    public void Open(GSProto.CMD_QUERY_SIGNIN_SC data, bool isFake = false)
    {
        GameObject stUIRootCacheObj = GameObject.Find("UIRootCache");
        if (stUIRootCacheObj != null)
        {
            if (mPrefaObj == null)
            {
                var go = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(stUIRootCacheObj, go);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_SignIn, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            SignInScript soRoomScript = mPrefaObj.GetComponent<SignInScript>();
            if (soRoomScript != null)
            {
                soRoomScript.RefreshUI(data, isFake);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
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
    /// <summary>
    /// The singleton is destroyed only when the pop of the sign-in entry succeeds.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_SignIn)) Hidden();
    }

    /// <summary>
    /// Destroying the singleton runs its OnDestroy, which also destroys the window.
    /// </summary>
    public static void Hidden()
    {
        SignInSgl rankSgl = LMMonoSignleton<SignInSgl>.GetInstanceWithoutCreate();
        if (rankSgl != null)
        {
            GameObject.Destroy(rankSgl.gameObject);
        }
    }
}
