/*
 * Owns the create-battle screen instance. Open finds "UIRootCache" and, on first use, creates the
 * prefab there and pushes the create-battle entry onto UIRootCacheManager; it then calls
 * SetDisplay on every call. PopHidden destroys the singleton only when the pop succeeds. Enabling
 * or disabling the singleton shows or hides the screen, and destroying it destroys the screen.
 */
using UnityEngine;
using System;

public class UICreateBattleSgl : LMMonoSignleton<UICreateBattleSgl>
{
    private GameObject mPrefaObj = null;
    string mPrefabPath = "UI/CreateBattle";

    public UICreateBattleSgl()
    {
    }

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                var pfb = (GameObject)Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, pfb);       
                // The push happens only when the prefab is created, so repeated Open calls add no
                // further entries.
                UIRootCacheManager.DoPush(new Func(global::enFuncName.enFuncName_CreateBattle, base.gameObject),true);
            }

            UICreateBattle old = mPrefaObj.GetComponent<UICreateBattle>();
            if (old != null)
            {
                old.SetDisplay();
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

    public static void PopHidden()
    {
        // Hidden runs only when DoPop returns true for this entry.
        if (UIRootCacheManager.DoPop(global::enFuncName.enFuncName_CreateBattle))
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        UICreateBattleSgl go = UICreateBattleSgl.GetInstanceWithoutCreate();
		if (go != null)
		{
			GameObject.Destroy(go.gameObject);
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
