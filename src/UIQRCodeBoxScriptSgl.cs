/*
 * Creates the QR code box from a Resources prefab under UIRootCache on the first Open, registers
 * it once with UIRootCacheManager, and refreshes the box on every Open. PopHidden destroys the
 * singleton only when the stack pop succeeds, and the singleton's OnDestroy then destroys the box.
 * Enabling or disabling the singleton shows or hides the box.
 */
using UnityEngine;

public class UIQRCodeBoxScriptSgl : LMMonoSignleton<UIQRCodeBoxScriptSgl> {

    private GameObject mPrefaObj;
    //父物体必须为UIroot 确保字体缩放正确
    private string mPrefabPath = "UI/QRCodeBox";
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                UnityEngine.Object obj = Resources.Load(mPrefabPath);                             
                mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);

                // The push happens only together with creation, so repeated Opens add no extra
                // stack entries.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_QRCodeBox, this.gameObject, UIPriority.Default), false,UIPriority.Default);
            }

            UIQRCodeBoxScript popbox = mPrefaObj.GetComponent<UIQRCodeBoxScript>();        
            if (popbox != null)
            {
                // On an existing box, this re-reads the local player's info and replays the open
                // animation.
                popbox.Open();
            }
        }
        else
        {
            UnityEngine.Debug.LogError("rootObj is null!!!");
        }
      
    }

    void OnDestroy()
    {       
        if (mPrefaObj != null)
        {
            UnityEngine.Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;      
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_QRCodeBox))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIQRCodeBoxScriptSgl Sgl = LMMonoSignleton<UIQRCodeBoxScriptSgl>.GetInstanceWithoutCreate();

        if (Sgl != null)
        {
            UnityEngine.Object.Destroy(Sgl.gameObject);
        }
    }
    //设置显示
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
