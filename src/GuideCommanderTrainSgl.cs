/*
 * Singleton that owns the commander training panel. Open instantiates the prefab under the
 * UIRootCache object once, registers this singleton with UIRootCacheManager, and refreshes the
 * panel on every call. Enabling or disabling this object shows or hides the panel. Destroying it
 * destroys the panel, which is how PopHidden and Hidden close it.
 */
using UnityEngine;
/// <summary>
/// 引导_指挥官赛段
/// </summary>
public class GuideCommanderTrainSgl : LMMonoSignleton<GuideCommanderTrainSgl>
{
    private GameObject mPrefaObj;

    private string mPrefabPath = "UI/WildClient/CommanderTrain";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is created and pushed only on the first Open; later calls reuse it and
            // just refresh the display.
            if (mPrefaObj == null)
            {
                var obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_GuideCommanderTrain, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            var script = mPrefaObj.GetComponent<GuideCommanderTrainScript>();
            if (script != null)
            {
                script.SetDisplay();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        // The panel is a separate object under UIRootCache, so it has to be destroyed explicitly
        // along with this singleton.
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    #region StaticFun
    public static void PopHidden()
    {
        // Hidden runs only when DoPop returns true for this panel's entry.
        if(UIRootCacheManager.DoPop(enFuncName.enFuncName_GuideCommanderTrain))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        GuideCommanderTrainSgl instance = GuideCommanderTrainSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }
    #endregion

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
