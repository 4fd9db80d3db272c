/*
 * Opens the friendly-fight mode selection screen by building the "UI/WildClient/WildFriendShip"
 * prefab once as a child of UIRootCache and registering it with UIRootCacheManager. The prefab's
 * active state follows this singleton's enable state, and destroying the singleton destroys the
 * prefab. PopHidden destroys the singleton only after a successful pop; Hidden destroys it
 * directly.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 野战模式选择
/// </summary>
public class WildFriendShipFightSgl : LMMonoSignleton<WildFriendShipFightSgl> 
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/WildFriendShip";

    public WildFriendShipFightSgl()
    {
    }

    public void Open()
    {
        GameObject _rootObj = GameObject.Find("UIRootCache");
        if (_rootObj != null)
        {
            // Repeated Open calls do nothing once the prefab exists, so the screen is pushed only
            // once.
            if (mPrefaObj == null)
            {
                GameObject _obj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(_rootObj, _obj);
                // Registers with a second argument of true; the result screen passes false.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildFriendShipFight, gameObject, UIPriority.Default), true, UIPriority.Default);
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
            // The prefab is parented under UIRootCache, not under this object, so it is destroyed
            // by hand.
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    //系统间调用
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildFriendShipFight))
        {
            Hidden();
        }
    }

    //客户端内部调用
    public static void Hidden()
    {
        WildFriendShipFightSgl _sgl = LMMonoSignleton<WildFriendShipFightSgl>.GetInstanceWithoutCreate();
        if (_sgl != null)
        {
            Destroy(_sgl.gameObject);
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
}
