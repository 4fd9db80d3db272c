/*
 * Keeps one MessageBox_new instance under UIRootCache and opens it through UIMessageBoxScript_new.
 * The first Open loads the prefab, creates it inactive and pushes one stack entry. Every Open then
 * calls the script's Open, which activates the box and refreshes its data. The singleton's enable
 * state is copied onto the box, and PopHidden destroys the singleton, and with it the box, when
 * DoPop returns true.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageBoxSgl_New : LMMonoSignleton<UIMessageBoxSgl_New>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/MessageBox_new";

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject PrefabObj = (GameObject)Resources.Load(mPrefabPath);

                mPrefaObj = NGUITools.AddChild(rootObj, PrefabObj);
                // Starts inactive, so it only becomes visible through the script's Open.
                mPrefaObj.SetActive(false);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_MessageBox_New, this.gameObject, UIPriority.Default));
            }

            UIMessageBoxScript_new uiScrript = mPrefaObj.GetComponent<UIMessageBoxScript_new>();
            if (uiScrript != null)
            {
                uiScrript.Open(messageBoxData, callback);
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

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_MessageBox_New))
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        UIMessageBoxSgl_New instanceObj = LMMonoSignleton<UIMessageBoxSgl_New>.GetInstanceWithoutCreate();

        if (instanceObj != null)
        {
            GameObject.Destroy(instanceObj.gameObject);
        }
    }

}
