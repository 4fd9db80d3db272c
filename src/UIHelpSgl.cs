/*
 * UIHelpScript fills title and body labels and plays an "OpenWindow" animation. UIHelpSgl loads
 * the help box prefab under "UIRootCache" once, pushes a cache entry (with an extra false
 * argument), and forwards each Open's text to the script. Closing from the window goes through
 * UIHelpSgl.PopHidden. That destroys the singleton only when the pop succeeds, and the singleton's
 * OnDestroy then destroys the prefab instance.
 */
using System;
using UnityEngine;

public class UIHelpScript : MonoBehaviour
{
    public UILabel mLabelTitle;
    public UILabel mLabelContext;
    public Animator mAnimator;

    public void Open(string strLabelTitle, string strContext)
    {
        SetDisPlay(strLabelTitle, strContext);
        if (mAnimator != null)
        {
            // Layer -1 lets the Animator play the first state with this name on any layer.
            mAnimator.Play("OpenWindow", -1);
        }
    }

    public void SetDisPlay(string strLabelTitle, string strContext)
    {
        mLabelTitle.text = strLabelTitle;
        mLabelContext.text = strContext;
    }

    public void OnCloseClick()
    {
        UIHelpSgl.PopHidden();
    }

    private void OnDestroy()
    {
        mLabelTitle = null;
        mLabelContext = null;
        mAnimator = null;
    }
}

public class UIHelpSgl : LMMonoSignleton<UIHelpSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/HelpBox";


    public void Open(string strTitle,string strDes)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is created and pushed on the first Open only; later opens just relabel
            // the same window.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Help, gameObject, UIPriority.Default), false);
            }

            UIHelpScript o = mPrefaObj.GetComponent<UIHelpScript>();
            if (o != null)
            {
                o.Open(strTitle, strDes);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    private void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    /// <summary>
    /// OnEnable and OnDisable keep the window's active state in step with the singleton's
    /// GameObject.
    /// </summary>
    private void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Help))
        {
            UIHelpSgl.Hidden();
        }
    }

    public static void Hidden()
    {
        UIHelpSgl o =   UIHelpSgl.GetInstanceWithoutCreate();
        if (o != null)
        {
            GameObject.Destroy(o.gameObject);
        }

    }
}
