/*
 * Keeps a single instance of the group invitation list. On its first Open it loads the prefab from
 * Resources, adds it under the "UIRootCache" object and pushes an entry for it onto
 * UIRootCacheManager. Every Open then passes the group UUID to the list's own Open. The prefab is
 * shown and hidden together with this object. PopHidden destroys this object only after the cache
 * entry pops, and that destruction also destroys the prefab instance.
 */
using System;
using UnityEngine;

public class UIFightGroupInvitationSgl : LMMonoSignleton<UIFightGroupInvitationSgl>
{
	private GameObject mPrefaObj;

	private string mPrefabPath = "UI/GroupInvitationList";

	public void Open(string strGroupUUID)
	{
		GameObject gameObject = GameObject.Find("UIRootCache");
		if ((bool)gameObject)
		{
			// Later calls reuse the existing instance and do not push a second cache entry.
			if (mPrefaObj == null)
			{
				GameObject original = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(gameObject, original);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeamInvitationList, base.gameObject), true);
			}
			UIFightGroupInvitation component = mPrefaObj.GetComponent<UIFightGroupInvitation>();
			if ((bool)component)
			{
				component.Open(strGroupUUID);
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

	private void OnDestroy()
	{
		if ((bool)mPrefaObj)
		{
			UnityEngine.Object.Destroy(mPrefaObj);
		}
		mPrefaObj = null;
	}

	private void OnEnable()
	{
		if ((bool)mPrefaObj)
		{
			mPrefaObj.gameObject.SetActive(true);
		}
	}

	private void OnDisable()
	{
		if ((bool)mPrefaObj)
		{
			mPrefaObj.gameObject.SetActive(false);
		}
	}

	public static void PopHidden()
	{
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeamInvitationList))
		{
			Hidden();
		}
	}

	/// <summary>
	/// Unlike PopHidden, this destroys the instance without popping the cache entry, and it does
	/// nothing when no instance exists.
	/// </summary>
	public static void Hidden()
	{
		UIFightGroupInvitationSgl instanceWithoutCreate = GetInstanceWithoutCreate();
		if ((bool)instanceWithoutCreate)
		{
			UnityEngine.Object.Destroy(instanceWithoutCreate.gameObject);
		}
	}
}
