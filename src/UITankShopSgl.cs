/*
 * Lazily builds the tank shop UI from a prefab under the "UIRootCache" object on the first Open,
 * registers it with UIRootCacheManager, and passes the tab to UITankShopScript; later calls only
 * switch tabs. The cached instance is shown or hidden with this singleton and destroyed with it.
 */
using UnityEngine;
using System;

/// <summary>
/// 商店单例
/// </summary>
public class UITankShopSgl : LMMonoSignleton<UITankShopSgl>
{
    ///prefab缓存
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/TankShop";
    
    /// <summary>
    /// 打开商店
    /// </summary>
    /// <param name="shopTab"></param>
    public void Open(enShopTab shopTab)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (null != rootObj)
        {
            if (null == mPrefaObj)
            {
                GameObject tmpobj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, tmpobj);

                // Registers this singleton's gameObject rather than the instantiated shop.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_TankShop, gameObject, UIPriority.Default), true, UIPriority.Default);

                UITankShopScript shopScript = mPrefaObj.GetComponent<UITankShopScript>();
                if (null != shopScript)
                {
                    shopScript.Open(shopTab);
                }
            }
            else
            {
                UITankShopScript shopScript = mPrefaObj.GetComponent<UITankShopScript>();
                if (null != shopScript)
                {
                    shopScript.ChangeShopByshopTab(shopTab);
                }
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
        // Cleared so the next Open rebuilds the shop.
        mPrefaObj = null;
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

    public static void PopHidden()
    {
        // Hides only when the pop succeeds.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_TankShop))
            Hidden();
    }

    public static void Hidden()
    {
        // Does nothing when no instance exists; destroying its gameObject runs OnDestroy, which
        // also destroys the shop instance.
        UITankShopSgl ins = UITankShopSgl.GetInstanceWithoutCreate();
        if (null != ins)
            GameObject.Destroy(ins.gameObject);
    }
}
