/*
 * Shows the wild-battle result screen as a lazily created child of the scene object named
 * "UIRootCache". Open builds the "UI/WildClient/WildResult" prefab on the first call, registers
 * the screen with UIRootCacheManager, and hands the finish data to the prefab's
 * WildBattleResultScript on every call. The prefab lives exactly as long as this singleton's
 * GameObject: enable and disable mirror its active state, and destroying the singleton destroys
 * it. PopHidden and Hidden close the screen by destroying the singleton.
 */
using UnityEngine;

public class WildBattleResultSgl : LMMonoSignleton<WildBattleResultSgl> 
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/WildResult";

    public WildBattleResultSgl()
    {
    }

    public void Open(GSProto.CMD_GAME_FINISH_SC data)
    {
        GameObject _rootObj = GameObject.Find("UIRootCache");
        if (_rootObj != null)
        {
            // The prefab is built and the push is registered only when no instance exists yet. A
            // second Open reuses the existing prefab and only forwards the new data.
            if (mPrefaObj == null)
            {
                GameObject _obj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(_rootObj, _obj);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildBattleResult, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            WildBattleResultScript _script = mPrefaObj.GetComponent<WildBattleResultScript>();
            if (_script != null)
            {
                _script.Open(data);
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
            // The prefab is a sibling under UIRootCache, not a child of this object, so it has to
            // be destroyed explicitly here or it would outlive the singleton.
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

    public GameObject GetMessageBoxRoot()
    {
        GameObject _obj = null;

        if (mPrefaObj != null)
        {
            WildBattleResultScript _script = mPrefaObj.GetComponent<WildBattleResultScript>();
            if (_script != null)
            {
                // Returns null when the prefab has not been built or has no
                // WildBattleResultScript.
                _obj = _script.m3DAfterRootObj;
            }
        }
        return _obj;
    }

    //系统间调用
    public static void PopHidden()
    {
        // The singleton is destroyed only when DoPop reports success for this screen's entry.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildBattleResult))
        {
            Hidden();
        }
    }

    //客户端内部调用
    public static void Hidden()
    {
        // Looks up the singleton without creating it, so calling this when the screen was never
        // opened does nothing.
        WildBattleResultSgl _sgl = LMMonoSignleton<WildBattleResultSgl>.GetInstanceWithoutCreate();
        if (_sgl != null)
        {
            Destroy(_sgl.gameObject);
        }
    }
}
