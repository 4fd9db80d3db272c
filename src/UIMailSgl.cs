/*
 * Opens the mail window as a singleton. The first Open creates the MailMain prefab under
 * UIRootCache and pushes the mail entry onto UIRootCacheManager, and every Open passes the list
 * data to its MailMainScript. PopHidden destroys the singleton only when that pop succeeds, and
 * the singleton's OnDestroy removes the window.
 */
using UnityEngine;

public class UIMailSgl : LMMonoSignleton<UIMailSgl>
{
	private GameObject mPrefaObj;
	private string mPrefabPath = "UI/MailMain";

	public void Open(GSProto.CMD_MAIL_LIST_SC data)
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (rootObj != null)
		{

			if (this.mPrefaObj == null)
			{
				UnityEngine.Object obj = Resources.Load(mPrefabPath);
				this.mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Mail, this.gameObject, UIPriority.Default), true, UIPriority.Default);
			}

			MailMainScript mailMainScript = this.mPrefaObj.GetComponent<MailMainScript>();
			if (mailMainScript != null)
			{
				mailMainScript.Open (data);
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
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Mail))
		{
			UIMailSgl.Hidden();
		}

	}

	public static void Hidden()
	{
		UIMailSgl mailSgl = GetInstanceWithoutCreate();
		if (mailSgl != null)
		{
			GameObject.Destroy(mailSgl.gameObject);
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

	//选择邮件
	public void SelectMail(string uuid)
	{
		// Open must have created the window first, since mPrefaObj stays null until then.
		mPrefaObj.GetComponent<MailMainScript>().OnSelectMail(uuid);
	}
}
