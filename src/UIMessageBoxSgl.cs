/*
 * Keeps one message box under a cached UI root and passes data to its UIMessageBoxScript. The
 * first Open loads the prefab, places it under the message-box root of the top window (buy tank,
 * role detail or battle result) when one applies, or else under PopUIRootCache, pushes a stack
 * entry and calls Open on the script. Later calls reuse the instance and call Refresh. A null
 * MessageBoxData selects the get-more box for the given currency type. The singleton's enable
 * state is copied onto the box, and PopHidden destroys it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageBoxSgl : LMMonoSignleton<UIMessageBoxSgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/MessageBox";
  

    /// <summary>
    /// When PopUIRootCache is missing, nothing is created or refreshed; only an error is logged.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback, enMessageGetMoreType type = enMessageGetMoreType.enType_Diamond)
    {
        GameObject rootObj = GameObject.Find("PopUIRootCache");
        if (rootObj != null)
        {
            UIMessageBoxScript UIScript = null;
            // The box already exists, so the data is refreshed instead of replaying Open.
            if (mPrefaObj != null)
            {
                UIScript = mPrefaObj.GetComponent<UIMessageBoxScript>();
                if (UIScript != null)
                {
                    if (messageBoxData == null)
                    {
                        UIScript.OpenGetMore(type);
                    }
                    else
                    {
                        UIScript.Refresh(messageBoxData, callback);
                    }
                }
            }
            else
            {
                GameObject PrefabObj = (GameObject)Resources.Load(mPrefabPath);
                GameObject pRootObj = null;
                // Only the three listed top windows provide their own root; any other top window,
                // or none, falls back to rootObj.
                Func funcObj = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
                if (funcObj != null && funcObj.mFunc == enFuncName.enFuncName_BuyTank)
                {
                    UIBuyTankSgl instanceObj = LMMonoSignleton<UIBuyTankSgl>.GetInstance();
                    if (instanceObj != null)
                    {
                        pRootObj = instanceObj.GetMessageBoxRoot();
                    }
                }
                else if(funcObj != null && funcObj.mFunc == enFuncName.enFuncName_WildRoleDetail)
                {
                    WildRoleDetailSgl instanceObj2 = LMMonoSignleton<WildRoleDetailSgl>.GetInstance();
                    if(instanceObj2 != null)
                    {
                        pRootObj = instanceObj2.GetMessageBoxRoot();
                    }
                }
                else if (funcObj != null && funcObj.mFunc == enFuncName.enFuncName_WildBattleResult)
                {
                    WildBattleResultSgl instanceObj3 = LMMonoSignleton<WildBattleResultSgl>.GetInstance();
                    if (instanceObj3 != null)
                    {
                        pRootObj = instanceObj3.GetMessageBoxRoot();
                    }
                }
                if (pRootObj != null)
                {
                    mPrefaObj = NGUITools.AddChild(pRootObj, PrefabObj);
                }
                else
                {
                    mPrefaObj = NGUITools.AddChild(rootObj, PrefabObj);
                }
                // Pushed only when the instance is created, so one PopHidden matches one push. A box
                // inside the top window leaves that window shown (hiding it would hide the box too).
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_MessageBox, this.gameObject, UIPriority.Default), pRootObj == null);

                if (mPrefaObj != null)
                {
                    UIScript = mPrefaObj.GetComponent<UIMessageBoxScript>();
                    if (UIScript != null)
                    {
                        if (messageBoxData == null)
                        {
                            UIScript.OpenGetMore(type);
                        }
                        else
                        {
                            UIScript.Open(messageBoxData, callback);
                        }
                    }
                }
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
	/// <summary>
	/// Shorthand for the get-more box of the given currency type.
	/// </summary>
	public void Open(enMessageGetMoreType type = enMessageGetMoreType.enType_Diamond)
	{
		Open (null, null, type);
	}

    /// <summary>
    /// Destroying the singleton also destroys the box it created.
    /// </summary>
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

    /// <summary>
    /// Destroys the singleton, and through OnDestroy the box, only when DoPop returns true.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_MessageBox))
        {
            Hidden();
        }
    }
    /// <summary>
    /// Does nothing when no singleton instance exists; otherwise it destroys that GameObject, whose
    /// OnDestroy removes the box.
    /// </summary>
    public static void Hidden()
    {
        UIMessageBoxSgl instanceObj = LMMonoSignleton<UIMessageBoxSgl>.GetInstanceWithoutCreate();

        if (instanceObj != null)
        {
            GameObject.Destroy(instanceObj.gameObject);
        }
    }

}
