/*
 * Owns the guide panel as a singleton: Open creates the UI/Guide prefab under UIRootCache on first
 * use, pushes the guide function onto the root cache manager, and forwards the animation name to
 * the panel's UIGuide. The panel follows the singleton's lifetime, being shown, hidden or
 * destroyed along with it.
 */
using UnityEngine;
using FenbeNex;

public class UIGuideSgl : LMMonoSignleton<UIGuideSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/Guide";

    public void Open(string strAnimationName)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if( null != rootObj )
        {
            // Only the first Open loads, parents and pushes; later calls reuse the same instance
            // and just redisplay it with the new animation name.
            if( null == mPrefaObj )
            {
                var prefab = Resources.Load( mPrefabPath ) as GameObject;
                mPrefaObj = NGUITools.AddChild( rootObj, prefab );

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Guide, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            UIGuide mUIGuide = mPrefaObj.GetComponent<UIGuide>();
            if( null != mUIGuide )
            {
                mUIGuide.SetDisplay( strAnimationName );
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
            Destroy(mPrefaObj);
        }

        mPrefaObj = null;
    }

    public static void Hidden()
    {
        UIGuideSgl instance = UIGuideSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
    }

    /// <summary>
    /// Destroys the singleton only when the root cache pop reports success; its OnDestroy then
    /// destroys the panel.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Guide))
        {
            Hidden();
        }
    }

    // onenable and ondisable are in case deactivated with sgltool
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
