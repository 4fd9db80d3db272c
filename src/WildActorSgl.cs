/*
 * Singleton that opens the player-info panel. On the first Open it instantiates the RoleInfo
 * prefab under UIRootCache and registers itself with UIRootCacheManager as enFuncName_WildActor;
 * every Open then passes the UUID to the panel's WildActorInfoScript.SetDisplay. The panel follows
 * the singleton's enable state and is destroyed with it. PopHidden destroys the singleton only
 * when the stack pop succeeds, and WildActorInfoScript.HandleCloseEvent closes through it.
 */
using UnityEngine;


//Sgl
public class WildActorSgl : LMMonoSignleton<WildActorSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = @"UI/WildClient/RoleInfo";

    public void Open(string uuid)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // Later opens reuse the panel and only refresh it.
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildActor, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildActorInfoScript Script = mPrefaObj.GetComponent<WildActorInfoScript>();

            if (Script != null)
            {
                Script.SetDisplay(uuid);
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildActor))
        {
            Hidden();
        }
    }


    public static void Hidden()
    {
        WildActorSgl sgl = WildActorSgl.GetInstanceWithoutCreate();
        if (sgl != null)
        {
            GameObject.Destroy(sgl.gameObject);
        }
    }


}
