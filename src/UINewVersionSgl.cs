/*
 * Owns the new-version popup as a singleton. Open instantiates the prefab under UIRootCache on
 * first use and pushes it onto UIRootCacheManager, then passes the message and error flag to
 * UINewVersion on every call. PopHidden destroys the singleton only when the pop succeeds, and
 * OnDestroy removes the popup instance with it. OnEnable and OnDisable keep the popup's active
 * state in step with the singleton's.
 */
using System;
using UnityEngine;

public class UINewVersionSgl : LMMonoSignleton<UINewVersionSgl>
{
	private GameObject mPrefaObj;

	private string mPrefabPath = "UI/NewVersion";

	public void Open(string content, bool bError)
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (rootObj != null)
		{
			// Later calls reuse the instance and just replace the text and the flag.
			if (this.mPrefaObj == null)
			{
				GameObject prefab = (GameObject)Resources.Load(this.mPrefabPath);
				this.mPrefaObj = NGUITools.AddChild(rootObj, prefab);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_NewVersion, base.gameObject, UIPriority.Default), false, UIPriority.Default);
			}
			UINewVersion newVersion = this.mPrefaObj.GetComponent<UINewVersion>();
			if (newVersion != null)
			{
				newVersion.SetDisplay(content, bError);
			}
		}
		else
		{
			// Without a UIRootCache object nothing is shown and only an error is logged.
			Debug.LogError("rootObj is null!!!");
		}
	}

	private void OnDestroy()
	{
		if (this.mPrefaObj != null)
		{
			UnityEngine.Object.Destroy(this.mPrefaObj);
		}
		this.mPrefaObj = null;
	}

	public static void PopHidden()
	{
		// If DoPop returns false, the popup stays open.
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_NewVersion))
		{
			UINewVersionSgl.Hidden();
		}
	}

	public static void Hidden()
	{
		UINewVersionSgl instanceWithoutCreate = LMMonoSignleton<UINewVersionSgl>.GetInstanceWithoutCreate();
		if (instanceWithoutCreate != null)
		{
			UnityEngine.Object.Destroy(instanceWithoutCreate.gameObject);
		}
	}

	private void OnEnable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(true);
		}
	}

	private void OnDisable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(false);
		}
	}
}
