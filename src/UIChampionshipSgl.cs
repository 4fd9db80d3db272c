/*
 * Opens the championship panel by creating its prefab under the scene object "UIRootCache" on the
 * first call, and only refreshing it on later calls. The panel instance lives in a static field,
 * and its active state follows this component's enable and disable. PopHidden pops the
 * championship entry from UIRootCacheManager and destroys this singleton, whose OnDestroy then
 * destroys the panel.
 */
using UnityEngine;
using GSProto;

public class UIChampionshipSgl : LMMonoSignleton<UIChampionshipSgl>
{
    private static string mPrefabPath = "UI/Championship";
    /// <summary>
    /// Static, so OnDestroy must reset it to null; otherwise the next Open would try to refresh a
    /// destroyed panel instead of loading a new one.
    /// </summary>
    private static GameObject mPrefaObj = null;
    //------------------------------------------------------------      
    public UIChampionshipSgl()
    {

    }
    //------------------------------------------------------------      
    public void Open(CMD_CHAMPIONSHIP_QUERY_LIST_SC data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The first Open creates the panel and calls the script's Open; any later Open while
            // the panel exists only calls RefreshUI with the new list.
            if (mPrefaObj == null)
            {
                var obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                // Registers this singleton's own GameObject, not the panel, under the championship
                // entry, which PopHidden later pops.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Championship,gameObject, UIPriority.Default), true, UIPriority.Default);

                UIChampionshipScript script = mPrefaObj.GetComponent<UIChampionshipScript>();
                if (script != null)
                {
                    script.Open(data);
                }
            }
            else
            {
                UIChampionshipScript script = mPrefaObj.GetComponent<UIChampionshipScript>();
                if (script != null)
                {
                    script.RefreshUI(data);
                }
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    //------------------------------------------------------------      
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            UnityEngine.Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    //------------------------------------------------------------  
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Championship))
        {
            Hidden();
        }
    }
    //------------------------------------------------------------  
    public static void Hidden()
    {
        // GetInstanceWithoutCreate keeps Hidden from creating a singleton just to destroy it; with
        // none alive nothing happens.
        UIChampionshipSgl uIMainRootScriptWithoutCreate = LMMonoSignleton<UIChampionshipSgl>.GetInstanceWithoutCreate();
        if (uIMainRootScriptWithoutCreate != null)
        {
            Destroy(uIMainRootScriptWithoutCreate.gameObject);
        }
    }
    //------------------------------------------------------------  
    void OnEnable()
    {
        // The panel sits outside this object's hierarchy, so its active state is mirrored by hand
        // here and in OnDisable.
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }
    //------------------------------------------------------------  
    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
    //-----------------------------------------------------------
    public void GetAndRefreshData()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.GetComponent<UIChampionshipScript>().GetAndRefreshData();
        }
    }
}
