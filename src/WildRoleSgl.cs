/*
 * Hosts the card collection screen under UIRootCache. The screen prefab is added on the first
 * open, registered with UIRootCacheManager as enFuncName_WildRole, and reused afterwards. Open has
 * WildRoleScript reload the player's own collection, while OpenWithData hands caller-supplied
 * lists to WildRoleScript.OpenWithData. The screen follows this singleton's enable state and is
 * destroyed with it, and PopHidden destroys the singleton only when DoPop returns true.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WildRoleSgl : LMMonoSignleton<WildRoleSgl> 
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/Hero";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if(mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRole,gameObject,UIPriority.Default),true,UIPriority.Default);
            }

            WildRoleScript script = mPrefaObj.GetComponent<WildRoleScript>();
            if (script != null)
            {
                script.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

	/// <summary>
	/// Shares the screen with Open, so switching modes reuses one WildRoleScript whose mode flag is
	/// set by whichever call came last.
	/// </summary>
	public void OpenWithData(List<TankItemInfo> tankDataList, List<TankItemInfo> skillDataList)
	{
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if(mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRole,gameObject,UIPriority.Default),true,UIPriority.Default);
            }

            WildRoleScript script = mPrefaObj.GetComponent<WildRoleScript>();
            if (script != null)
            {
                script.OpenWithData(tankDataList, skillDataList);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
	}

    void OnDestroy()
    {
        // The screen sits under UIRootCache rather than under this object, so it is destroyed
        // explicitly. Destroying it runs WildRoleScript.OnDestroy, which unsubscribes that
        // script's global events.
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

    /// <summary>
    /// WildRoleScript.HiddenClick comes through here.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildRole))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildRoleSgl _sgl = LMMonoSignleton<WildRoleSgl>.GetInstanceWithoutCreate();
        if (_sgl != null)
        {
            Destroy(_sgl.gameObject);
        }
    }
}
