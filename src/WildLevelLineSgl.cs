/*
 * Owns the level-line window as a singleton. Open creates the prefab under the UI cache root once,
 * pushes it onto the cache manager's stack and asks its script to query data. The window follows
 * this object's enabled state, and PopHidden pops the stack entry and destroys this object, whose
 * OnDestroy destroys the window.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildLevelLineSgl : LMMonoSignleton<WildLevelLineSgl>{
	private GameObject mPrefaObj;

	private string mPrefabPath = "UI/WildClient/WildLevelLine";
	
	public void Open()
	{
		GameObject obj = GameObject.Find("UIRootCache");
		if(obj != null)
		{
			// Later Open calls reuse the existing window and only query again.
			if(mPrefaObj == null)
			{
				GameObject tmpPrefab = Resources.Load(mPrefabPath) as GameObject;
				mPrefaObj = NGUITools.AddChild(obj,tmpPrefab);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildLevelLine,this.gameObject,UIPriority.Default),false,UIPriority.Default);
			}
			WildLevelLineScript wildLevelLineScript = mPrefaObj.GetComponent<WildLevelLineScript>();
			if(wildLevelLineScript != null)
			{
				wildLevelLineScript.Open();
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}

	}

	private void OnDestroy()
	{
		if(mPrefaObj != null)
		{
			GameObject.Destroy(mPrefaObj);
		}
		mPrefaObj = null;
	}

	private void OnEnable()
	{
		if(mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(true);
		}
	}

	private void OnDisable()
	{
		if(mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(false);
		}
	}

	public static void PopHidden()
	{
		if(UIRootCacheManager.DoPop(enFuncName.enFuncName_WildLevelLine))
		{
			Hidden();
		}
	}

	public static void Hidden()
	{
		WildLevelLineSgl instanceObj = WildLevelLineSgl.GetInstanceWithoutCreate();
		if(instanceObj != null)
		{
			GameObject.Destroy(instanceObj.gameObject);
		}
	}

}
