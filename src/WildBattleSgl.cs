/*
 * Keeps one lazily created battle screen under the scene's UIRootCache object and ties its
 * lifetime to this singleton. Open loads the prefab once, registers the screen with
 * UIRootCacheManager, then calls the screen script's Open on every call. The enable and disable
 * handlers mirror this object's active state onto the instance. PopHidden or Hidden destroys the
 * singleton, and its OnDestroy then destroys the instance.
 */
using UnityEngine;

/// <summary>
/// Mono单例
/// </summary>
public class WildBattleSgl : LMMonoSignleton<WildBattleSgl>
{
    void OnDestroy()
    {
        // The instance is parented under UIRootCache, not under this object, so it has to be
        // destroyed here explicitly.
        if (mPrefaObj != null)
        {
            Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    
    /// <summary>
    /// 预制路径（以Resources目录下开始）
    /// </summary>
    private string mPrefabPath = "UI/WildClient/Battle"; 
  
    /// <summary>
    /// 预制对象
    /// </summary>
    private GameObject mPrefaObj;
   
	/// <summary>
	/// Open.
	/// </summary>
	public void Open()
	{
		GameObject cacheRoot = GameObject.Find("UIRootCache");
		
        if (cacheRoot != null)
		{
			// The push happens only when the instance is first created, so later Open calls only
			// re-run the script's Open.
			if (mPrefaObj == null)
			{
				GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(cacheRoot, prefab);
				
				// The registration names this singleton's gameObject, not the prefab instance.
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildBattle, this.gameObject, UIPriority.Default), true, UIPriority.Default);
			}
			
			// 打开后做的事物
			WildBattleScript battleScript = mPrefaObj.GetComponent<WildBattleScript>();
			if (battleScript != null)
            	battleScript.Open();
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
	}
	
    void OnDisable()
	{
		if (mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(false);
		}
	}
	
	void OnEnable()
	{
		if (mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
    /// Pops the hidden.
    /// </summary>
    public static void PopHidden()
    {
		// Hidden runs only when the manager reports that it popped this entry.
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildBattle))
        {
            Hidden();
            return;
		}
    }
	
    /// <summary>
    /// Hidden.
    /// </summary>
    public static void Hidden()
    {
        WildBattleSgl instance = WildBattleSgl.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Object.Destroy(instance.gameObject);
        }
    }
}
