/*
 * Creates the focus box from a Resources prefab under UIRootCache on the first Open, registers it
 * once with UIRootCacheManager, and passes the player data to the box on every Open. Closing goes
 * through PopHidden, which destroys the singleton only when the stack pop succeeds. The
 * singleton's OnDestroy then destroys the box, and enabling or disabling the singleton shows or
 * hides it.
 */
using UnityEngine;

public class UIGetFocusBoxSgl : LMMonoSignleton<UIGetFocusBoxSgl> {

    private GameObject mPrefaObj;
    //父物体必须为UIroot 确保字体缩放正确
    private string mPrefabPath = "UI/GetFocusBox";
    public void Open(PlayInfoData playInfoData)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                UnityEngine.Object obj = Resources.Load(mPrefabPath);                             
                mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);

                // The push happens only when the box is first created, so reopening an existing
                // box does not add a second stack entry.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_GetFocusBox, this.gameObject, UIPriority.Default), false,UIPriority.Default);
            }

            UIGetFocusBoxScript popbox = mPrefaObj.GetComponent<UIGetFocusBoxScript>();        
            if (popbox != null)
            {
                popbox.Open(playInfoData);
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
        // If DoPop returns false, the box stays open.
        if(UIRootCacheManager.DoPop(enFuncName.enFuncName_GetFocusBox))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIGetFocusBoxSgl Sgl = LMMonoSignleton<UIGetFocusBoxSgl>.GetInstanceWithoutCreate();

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
