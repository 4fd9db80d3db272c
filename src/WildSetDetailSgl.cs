/*
 * Singleton holder that instantiates the set-detail UI prefab under the UIRootCache object and
 * forwards Open to its script. The prefab's active state follows this component's enable state,
 * and it is destroyed along with the holder. PopHidden destroys the holder only when the UI cache
 * pop succeeds.
 */
using UnityEngine;
using System;

public class WildSetDetailSgl : LMMonoSignleton<WildSetDetailSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/WildClient/SetDetail";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj!=null)
        {
            // Instantiation and the cache push happen only on the first open; later calls reuse
            // the existing instance and just reopen its script.
            if (mPrefaObj == null)
            {
                GameObject bombBoxAsset = (GameObject)Resources.Load(mPrefabPath);

                mPrefaObj = NGUITools.AddChild(rootObj, bombBoxAsset);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSetDetail, gameObject, UIPriority.Default),true, UIPriority.Default);
            }

            WildSetDetailScript sc = mPrefaObj.GetComponent<WildSetDetailScript>();
            if (sc != null)
            {
                sc.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        if(mPrefaObj != null)
        {
            UnityEngine.Object.Destroy(mPrefaObj);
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildSetDetail))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        // Looks up the existing singleton without creating one.
        WildSetDetailSgl sgl = GetInstanceWithoutCreate();

        if (sgl != null)
        {
            // Destroying the holder's GameObject runs its OnDestroy, which also destroys the
            // instantiated prefab.
            UnityEngine.Object.Destroy(sgl.gameObject);
        }
    }
}
