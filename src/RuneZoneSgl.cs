/*
 * Singleton host for the rune screen. On the first Open it instantiates the prefab under the
 * UIRootCache object and pushes one entry onto UIRootCacheManager, with true for the hide flag.
 * Every Open forwards its data to RuneZoneScript.Open. The prefab instance follows this singleton:
 * enabling or disabling the singleton toggles the instance, and destroying the singleton destroys
 * it.
 */
using UnityEngine;

public class RuneZoneSgl : LMMonoSignleton<RuneZoneSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/RuneZone";

    public void Open(System.Object data)
    {
        GameObject uiRootObject = GameObject.Find("UIRootCache");

        if (uiRootObject != null)
        {
            // Loading and the stack push happen only once per instance. Later Opens reuse the
            // instance and only refresh its contents.
            if (mPrefaObj == null)
            {
                Object obj = Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(uiRootObject, (GameObject)obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_RuneZone, this.gameObject, UIPriority.Default), true /*隐藏界面*/, UIPriority.Default);
            }
            RuneZoneScript scp = mPrefaObj.GetComponent<RuneZoneScript>();
            if (scp != null)
            {
                scp.Open(data);
            }
        }
        else
            Debug.LogError("rootObj is null!!!");
    }

    void OnDestroy()
    {
        if (mPrefaObj != null)
            Destroy(mPrefaObj);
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
        // The singleton is destroyed only when DoPop reports success. Calling Hidden directly
        // skips the stack.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_RuneZone))
            Hidden();
    }

    public static void Hidden()
    {
        RuneZoneSgl inst = RuneZoneSgl.GetInstanceWithoutCreate();
        if (inst != null)
            Destroy(inst.gameObject);
    }

}
