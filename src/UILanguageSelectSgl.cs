/*
 * Owns the language panel as a singleton. Open instantiates the prefab under the UIRootCache
 * object on first use, pushes the language entry onto UIRootCacheManager, and calls the panel's
 * Open on every call. PopHidden destroys the singleton only if the pop succeeds, and its OnDestroy
 * then destroys the panel instance. OnEnable and OnDisable copy the singleton's active state onto
 * that instance.
 */
using System;
using UnityEngine;

public class UILanguageSelectSgl : LMMonoSignleton<UILanguageSelectSgl>
{
	private GameObject mPrefaObj;

	private string mPrefabPath = "UI/WildClient/LanguageSelect";

	public void Open()
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (rootObj != null)
		{
			// The prefab is loaded and pushed only once; later calls reuse the instance and just
			// refresh it.
			if (this.mPrefaObj == null)
			{
				GameObject prefab = (GameObject)Resources.Load(this.mPrefabPath);
				this.mPrefaObj = NGUITools.AddChild(rootObj, prefab);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Language, base.gameObject, UIPriority.Default), false, UIPriority.Default);
			}
			UILanguageSelect languageSelect = this.mPrefaObj.GetComponent<UILanguageSelect>();
			if (languageSelect != null)
			{
				languageSelect.Open();
			}
		}
		else
		{
			// Without a UIRootCache object nothing is created and only an error is logged.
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
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Language))
		{
			UILanguageSelectSgl.Hidden();
		}
	}

	public static void Hidden()
	{
		UILanguageSelectSgl instanceWithoutCreate = LMMonoSignleton<UILanguageSelectSgl>.GetInstanceWithoutCreate();
		// When no instance is returned, nothing is destroyed.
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
