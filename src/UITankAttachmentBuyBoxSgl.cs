/*
 * Keeps one tank attachment buy box, placed in the buy-tank window's message-box root when that
 * window is on top of UIRootCacheManager and otherwise under UIRootCache. Only the first Open
 * creates the box and pushes a BuyTankAttachment entry; every Open then passes the data and
 * callback to UITankAttachmentBuyBoxScript.Open. The singleton's enable state is copied onto the
 * box, and PopHidden destroys the singleton, whose OnDestroy destroys the box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UITankAttachmentBuyBoxSgl : LMMonoSignleton<UITankAttachmentBuyBoxSgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/TankAttachmentBuyBox";

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        // If UIRootCache cannot be found, only an error is logged, even when the box would go
        // under the buy-tank root.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject pRootObj = null;
                Func funcObj = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
                if (funcObj != null && funcObj.mFunc == enFuncName.enFuncName_BuyTank)
                {
                    UIBuyTankSgl instanceObj = LMMonoSignleton<UIBuyTankSgl>.GetInstance();
                    if (instanceObj != null)
                    {
                        pRootObj = instanceObj.GetMessageBoxRoot();
                    }
                }
                GameObject PrefabObj = (GameObject)Resources.Load(mPrefabPath);
                if (pRootObj != null)
                {
                    mPrefaObj = NGUITools.AddChild(pRootObj, PrefabObj);
                }
                else
                {
                    mPrefaObj = NGUITools.AddChild(rootObj, PrefabObj);
                }
                // Inside the buy-tank window the window stays shown (hiding it would hide the pop-up too).
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_BuyTankAttachment, this.gameObject, UIPriority.Default), pRootObj == null);
            }

            UITankAttachmentBuyBoxScript scriptObj = mPrefaObj.GetComponent<UITankAttachmentBuyBoxScript>();
            if (scriptObj != null)
            {
                scriptObj.Open(messageBoxData, callback);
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

    /// <summary>
    /// Destroys the singleton only when DoPop returns true for the BuyTankAttachment entry.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_BuyTankAttachment))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Can be called directly; it does nothing when no instance exists.
    /// </summary>
    public static void Hidden()
    {
        UITankAttachmentBuyBoxSgl instanceObj = LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstanceWithoutCreate();

        if (instanceObj != null)
        {
            GameObject.Destroy(instanceObj.gameObject);
        }
    }
}
