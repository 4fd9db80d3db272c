/*
 * Singleton host for the segment change popup. Open finds the UIRootCache object, creates the
 * popup from the prefab at mPrefabPath once per host, pushes a function entry onto the UI cache
 * stack, and passes the arguments on to the popup's UISegChg. PopHidden pops that entry and, if
 * the pop succeeds, destroys the host, whose OnDestroy then destroys the popup. OnEnable and
 * OnDisable copy the host's active state onto the popup.
 */
using UnityEngine;
using GSProto;

public class UISegChgSgl : LMMonoSignleton<UISegChgSgl> 
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/SegChg";

    public void Open(RoomGameRule rule, AccountSegment seginfo, int chg)
    {
        GameObject go = GameObject.Find("UIRootCache");
        if (go != null)
        {
            // Later calls reuse the popup and skip the push, so each host pushes only once.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);

                mPrefaObj = NGUITools.AddChild(go, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_SegChg, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            UISegChg mScript = mPrefaObj.GetComponent<UISegChg>();

            if (mScript != null)
            {
                mScript.Open(rule, seginfo, chg);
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

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_SegChg))
        {
            Hidden();
        }
    }

    /// <summary>
    /// 隐藏、销毁实例
    /// </summary>
    public static void Hidden()
    {
        // Uses the accessor that does not create, so hiding never makes a new host when none
        // exists.
        UISegChgSgl sgl = UISegChgSgl.GetInstanceWithoutCreate();
        if (sgl != null)
        {
            GameObject.Destroy(sgl.gameObject);
        }
    }

	void OnEnable()
	{
		if (mPrefaObj != null) {
			mPrefaObj.gameObject.SetActive (true);
		}
	}

	void OnDisable()
	{	
		if (mPrefaObj != null) {
			mPrefaObj.gameObject.SetActive (false);
		}
	}
}
