/*
 * Singleton that loads the matches UI prefab once under UIRootCache, registers it on the UI cache
 * stack, and forwards display and server updates to its UIMatch component. Enabling, disabling or
 * destroying the singleton shows, hides or destroys the prefab instance along with it.
 */
using UnityEngine;
using GSProto;

public class UIMatchSgl : LMMonoSignleton<UIMatchSgl> 
{
	private GameObject mPrefaObj;
	private string mPrefabPath = "UI/Matches";
	
	
	public void Open()
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (null != rootObj)
		{
			// The prefab is instantiated and pushed only on the first Open; later calls only
			// refresh it.
			if (null == mPrefaObj)
			{
				GameObject obj = (GameObject) Resources.Load(mPrefabPath) as GameObject;
				mPrefaObj = NGUITools.AddChild(rootObj, obj);
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Matches, gameObject), true);
			}

			UIMatch uiMatch = mPrefaObj.GetComponent<UIMatch>();
			if (uiMatch != null)
			{
				uiMatch.SetDisplay();
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

	public void UpdateUI(CMD_SUGGEST_PLAYER_SC res)
	{
		// Updates that arrive before Open has built the prefab are dropped.
		if(null != mPrefaObj)
		{
			UIMatch uiMatch = mPrefaObj.GetComponent<UIMatch>();
			if (uiMatch != null)
			{
				uiMatch.UpdateUI(res);
			}
		}
	}
	
	void OnDestroy()
	{
		if (null != mPrefaObj)
		{
			Destroy(mPrefaObj);
		}
		mPrefaObj = null;
	}

	public static void PopHidden() 
	{
		// The singleton is destroyed only if popping its entry off the cache stack succeeds.
		if(UIRootCacheManager.DoPop(enFuncName.enFuncName_Matches))
			Hidden();
	}
	public static void Hidden()
	{
		UIMatchSgl uiSgl = LMMonoSignleton<UIMatchSgl>.GetInstanceWithoutCreate();
		if (null != uiSgl)
		{
			Destroy(uiSgl.gameObject);
		}
	}

	void OnEnable()
	{
		if (null != mPrefaObj)
		{
			mPrefaObj.gameObject.SetActive(true);
		}
	}

	void OnDisable()
	{
		if (null != mPrefaObj)
		{
			mPrefaObj.gameObject.SetActive(false);
		}
	}
}
