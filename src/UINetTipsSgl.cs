/*
 * Owns the net-tip popup as a singleton. The first Open instantiates the prefab under UIRootCache
 * and starts its timed hide. When the timer fires, UINetTips calls Hidden, which destroys the
 * singleton and, through OnDestroy, the popup as well.
 */
using System;
using UnityEngine;

public class UINetTipsSgl : LMMonoSignleton<UINetTipsSgl>
{
	private GameObject mPrefaObj;

	private string mPrefabPath = "UI/WildClient/NetTips";

	public void Open(float iTime = 3f)
	{
		// If the popup already exists it is only reactivated; iTime is ignored and the running
		// timer is not restarted.
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.SetActive(true);
		}
		else
		{
			GameObject rootObj = GameObject.Find("UIRootCache");
			if (rootObj != null)
			{
				GameObject prefab = (GameObject)Resources.Load(this.mPrefabPath);
				this.mPrefaObj = NGUITools.AddChild(rootObj, prefab);
				this.mPrefaObj.SetActive(true);
				UINetTips netTips = this.mPrefaObj.GetComponent<UINetTips>();
				if (netTips != null)
				{
					netTips.SetDisplay(iTime);
				}
			}
			else
			{
				Debug.LogError("rootObj is null!!!");
			}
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

	public static void Show()
	{
		// Uses a 3-second delay.
		LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
	}

	public static void Hidden()
	{
		UINetTipsSgl instanceWithoutCreate = LMMonoSignleton<UINetTipsSgl>.GetInstanceWithoutCreate();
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
