/*
 * Singleton that shows the skill guide prefab under UIRootCache and registers it with
 * UIRootCacheManager. Open creates the instance once and refreshes its labels on each call. Hidden
 * destroys the singleton object, and OnDestroy then destroys the prefab instance.
 */
using UnityEngine;
public class UISkillGuideSgl : LMMonoSignleton<UISkillGuideSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/SkillGuide";

    public UISkillGuideSgl()
    {

    }
    public void Open()
    {
        GameObject rootObject = GameObject.Find("UIRootCache");
        if (rootObject != null)
        {
            
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObject, prefab);
                // The push happens only when the instance is first created, pairing with the
                // single DoPop in UISkillGuide.OnClickEvent. It registers this singleton's
                // gameObject, not the prefab instance.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_SkillGuide, gameObject, UIPriority.Default), true);

            }
            UISkillGuide skillGuideScript = mPrefaObj.GetComponent<UISkillGuide>();
            if (skillGuideScript != null)
            {
                skillGuideScript.SetDisplay();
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
            GameObject.Destroy(mPrefaObj);
        mPrefaObj = null;
    }
    public static void Hidden()
    {
        UISkillGuideSgl temUIGameResultMVP = LMMonoSignleton<UISkillGuideSgl>.GetInstanceWithoutCreate();
        if (temUIGameResultMVP != null)
            GameObject.Destroy(temUIGameResultMVP.gameObject);
    }
    /// <summary>
    /// OnEnable and OnDisable keep the prefab's active state in step with the singleton.
    /// </summary>
    void OnEnable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(false);
    }

    
}
