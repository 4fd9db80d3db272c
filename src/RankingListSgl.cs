/*
 * Singleton that owns the ranking window. On first use Open loads the UI/RankingList prefab under
 * the UIRootCache object and pushes the ranking-list entry onto UIRootCacheManager. Every call to
 * Open then runs RankingListScript.Open. Enabling or disabling the singleton shows or hides the
 * window, and destroying it destroys the window too.
 */
using System;
using UnityEngine;
using GSProto;
public class RankingListSgl : LMMonoSignleton<RankingListSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/RankingList";
    
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                // The push happens only when the window is created, with this singleton's object
                // as its target, so PopHidden can later pop it.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_RankingList, this.gameObject, UIPriority.Default));
            }
            RankingListScript script = mPrefaObj.GetComponent<RankingListScript>();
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
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_RankingList))
        {
            Hidden();
        }
    }
    /// <summary>
    /// Destroys the singleton object without popping the cache stack; its OnDestroy then destroys
    /// the window.
    /// </summary>
    public static void Hidden()
    {
        RankingListSgl instance = LMMonoSignleton<RankingListSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }
}
