/*
 * Keeps one duplicate-account window instance. The first Open finds the scene object UIRootCache,
 * builds the prefab from mPrefabPath under it and pushes an AccountSwitch entry for this singleton
 * onto UIRootCacheManager. Later calls reuse that instance and pass the server data to its
 * UIRepeatAccount component. If UIRootCache is missing, an error is logged and nothing opens.
 */
using UnityEngine;
using FenbeNex;
using System;
using GSProto;

/// <summary>
/// 账号重名界面
/// </summary>
public class UIRepeatAccountSgl : LMMonoSignleton<UIRepeatAccountSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/AccountSwitch";

    #region kEvent

    /// <summary>
    /// 重复账号的时候收到服务器发过来的账号信息
    /// </summary>
    /// <param name="data"></param>
    public void Open(AccountSegment data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject TemplatePrefab = (GameObject)Resources.Load(mPrefabPath);
                // The instance hangs under the root, not under this object, so OnDestroy has to
                // destroy it explicitly.
                mPrefaObj = NGUITools.AddChild(rootObj, TemplatePrefab);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_AccountSwitch, gameObject, UIPriority.Default));
            }
            UIRepeatAccount pWindow = mPrefaObj.GetComponent<UIRepeatAccount>();
            if (pWindow != null)
            {
                pWindow.Open(data);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    #endregion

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
        // Only a successful pop destroys the singleton, whose OnDestroy then removes the window
        // instance.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_AccountSwitch))
        {
            UIRepeatAccountSgl.Hidden();
        }
    }

    public static void Hidden()
    {
        UIRepeatAccountSgl pInstance = UIRepeatAccountSgl.GetInstanceWithoutCreate();
        if (pInstance != null)
        {
            GameObject.Destroy(pInstance.gameObject);
        }
    }

    private void OnEnable()
    {
        // The enable and disable handlers copy the singleton's active state onto the instance, so
        // hiding this object also hides the window.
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
