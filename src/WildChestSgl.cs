/*
 * Keeps one lazily created chest reward screen under the scene's UIRootCache object and hands it
 * chest data. Open loads the prefab and registers it with UIRootCacheManager only the first time.
 * After that, every call passes the data to WildChestScript.Open. The enable and disable handlers
 * copy this object's active state onto the instance. PopHidden or Hidden destroys the singleton,
 * and its OnDestroy destroys the instance.
 */
using UnityEngine;

/// <summary>
/// Mono单例
/// </summary>
public class WildChestSgl : LMMonoSignleton<WildChestSgl>
{
	void OnDestroy()
	{
		// The instance is parented under UIRootCache rather than under this object, so it is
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
	private string mPrefabPath = "UI/WildClient/RewardBox";
	
	/// <summary>
	/// 预制对象
	/// </summary>
	private GameObject mPrefaObj;
	
	/// <summary>
	/// Open.
	/// </summary>
    public void Open(WildChestData data)
	{
		GameObject cacheRoot = GameObject.Find("UIRootCache");
		
		if (cacheRoot != null)
		{
			if (mPrefaObj == null)
			{
				GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(cacheRoot, prefab);
				// Unlike the battle screen, this push passes false as its second argument.
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildChest, this.gameObject, UIPriority.Default), false, UIPriority.Default);
				
			}
            // The data goes to the script even when the instance already exists, so an existing
            // screen is reopened with the new data.
            WildChestScript scpFriend = mPrefaObj.GetComponent<WildChestScript>();
            if (scpFriend != null)
                scpFriend.Open(data);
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
		// Hidden runs only when the manager reports that it popped this chest entry.
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildChest))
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
		WildChestSgl instance = WildChestSgl.GetInstanceWithoutCreate();
		if (instance != null)
		{
			Object.Destroy(instance.gameObject);
		}
	}
}
