/*
 * Shows the rename dialog through a singleton. The first Open loads the prefab under UIRootCache
 * and pushes the rename entry onto UIRootCacheManager, and each Open passes the create flag to
 * UIReNameMessageBox. Destroying the singleton also destroys the dialog, and the enabled state is
 * mirrored onto it.
 */
using UnityEngine;

public class UIReNameMessageBoxSgl : LMMonoSignleton<UIReNameMessageBoxSgl>
{
	private GameObject mPrefaObj;
	private string mPrefabPath = "UI/WildClient/SetNameMessageBox";

	public UIReNameMessageBoxSgl()
	{

	}

	public void Open(bool bIsCreate)
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (rootObj != null)
		{
			if (this.mPrefaObj == null)
			{
				UnityEngine.Object obj = Resources.Load(mPrefabPath);
				this.mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ReName, this.gameObject, UIPriority.Default), true, UIPriority.Default);
			}

			UIReNameMessageBox reNameScript = this.mPrefaObj.GetComponent<UIReNameMessageBox>();
			if (reNameScript != null)
			{
				reNameScript.Open(bIsCreate);
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

	void OnDestroy()
	{
		if (this.mPrefaObj != null)
		{
			GameObject.Destroy(this.mPrefaObj);
		}

		this.mPrefaObj = null;
	}

	public static void PopHidden()
	{
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ReName))
		{
			UIReNameMessageBoxSgl.Hidden();
		}
		// LoginManager.SetAnnouncement is called even when the pop fails and the dialog stays up.
		LoginManager.GetInstance().SetAnnouncement();
	}

	public static void Hidden()
	{
		UIReNameMessageBoxSgl mbSgl = GetInstanceWithoutCreate();
		if (mbSgl != null)
		{
			GameObject.Destroy(mbSgl.gameObject);
		}
	}

	void OnEnable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(true);
		}
	}

	void OnDisable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(false);
		}
	}
}
