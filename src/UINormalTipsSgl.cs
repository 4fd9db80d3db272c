/*
 * Keeps one tip window instance. The first Open finds the scene object named UIRootCache, builds
 * the prefab from mPrefabPath under it and pushes a Tips entry for this singleton onto
 * UIRootCacheManager. Later calls reuse that instance and only pass the text on. If UIRootCache is
 * absent, an error is logged and nothing is shown. OnEnable and OnDisable copy the singleton's
 * active state onto the instance.
 */
using UnityEngine;
using FenbeNex;
using System;

/// <summary>
/// 飘动字提示
/// </summary>
public class UINormalTipsSgl : LMMonoSignleton<UINormalTipsSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/Tips";

    public void Open(string context)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject TemplatePrefab = (GameObject)Resources.Load(mPrefabPath);
                // The instance is parented to the root, not to this object, so OnDestroy has to
                // remove it explicitly.
                mPrefaObj = NGUITools.AddChild(rootObj, TemplatePrefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Tips, gameObject, UIPriority.Default));
            }

            UINormalTips pWindow = mPrefaObj.GetComponent<UINormalTips>();
            if (pWindow != null)
            {
                pWindow.Open(context);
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

    public static void PopHidden()
    {
        // The singleton is destroyed only when this pop reports success; its OnDestroy then
        // removes the tip instance.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Tips))
        {
            UINormalTipsSgl.Hidden();
        }
    }

    public static void Hidden()
    {
        UINormalTipsSgl pInstance = UINormalTipsSgl.GetInstanceWithoutCreate();
        if (pInstance != null)
        {
            GameObject.Destroy(pInstance.gameObject);
        }
    }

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
}
