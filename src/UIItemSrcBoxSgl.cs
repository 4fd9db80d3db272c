/*
 * Owns the single item-source box: Open creates it from a prefab under the "UIRootCache" object on
 * first use, registers it with UIRootCacheManager and forwards the shop ID to the box script.
 * PopHidden undoes that: it pops the entry and, when the pop succeeds, destroys this singleton,
 * whose OnDestroy destroys the box.
 */
using System;
using UnityEngine;


public class UIItemSrcBoxSgl : LMMonoSignleton<UIItemSrcBoxSgl> {
    


    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/ItemSrcBox";

    public void Open( int iShopID )
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
               
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                // This runs only when the box is created, so reopening a box that is already open
                // refreshes it without pushing a second entry.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ItemSrcShop, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            UIItemSrcBoxScript script = mPrefaObj.GetComponent<UIItemSrcBoxScript>();
            if (script != null)
            {

                script.Open( iShopID );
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

    public static void PopHidden()
    {
        // When DoPop returns false, the box stays up.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ItemSrcShop))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIItemSrcBoxSgl instance = GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }



}
