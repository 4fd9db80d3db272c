/*
 * A singleton that, on the first Open, instantiates the team prefab under the "UIRootCache" object
 * and pushes a cache entry for it. Every Open then calls the prefab's UIFightTeam.Open. The prefab
 * instance follows the singleton's lifecycle: enabling and disabling mirror onto it, and
 * destroying the singleton destroys it.
 */
using System;
using UnityEngine;

public class UIFightTeamSgl : LMMonoSignleton<UIFightTeamSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/FightTeam";


    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is loaded and pushed only once, so repeated opens reuse the instance and
            // add no extra cache entries.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeam, gameObject, UIPriority.Default));
            }

            UIFightTeam o = mPrefaObj.GetComponent<UIFightTeam>();
            if (o != null)
            {
                o.Open();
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
        // The singleton is destroyed only when the cache manager reports that the pop succeeded.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeam))
        {
            UIFightTeamSgl.Hidden();
        }
    }

    public static void Hidden()
    {
        UIFightTeamSgl o =  UIFightTeamSgl.GetInstanceWithoutCreate();
        if (o != null)
        {
            GameObject.Destroy(o.gameObject);
        }

    }
}
