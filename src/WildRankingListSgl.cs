/*
 * Owns one ranking list window. On first use Open creates it under UIRootCache from the Resources
 * prefab and pushes this singleton's stack entry, and on every call it invokes the window script's
 * Open. Enabling, disabling and destroying the singleton show, hide and destroy the window.
 * PopHidden destroys the singleton only when its entry is popped from the UI root stack.
 */
using System;
using GSProto;
using UnityEngine;

public class WildRankingListSgl : LMMonoSignleton<WildRankingListSgl>
{
	private GameObject mPrefaObj;
	
	private string mPrefabPath = "UI/WildClient/WildRankingList";
		
	public void Open()
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if(rootObj != null)
		{
			// The cached instance is reused, so repeated Open calls refresh one window and push
			// its stack entry only once.
			if(mPrefaObj == null)
			{
				GameObject pre = (GameObject)Resources.Load(mPrefabPath);
			
				mPrefaObj = NGUITools.AddChild(rootObj, pre);
				
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRankList, gameObject ), true);
			}
			
			WildRankingListScript scrip = mPrefaObj.GetComponent<WildRankingListScript>();
			if(scrip != null)
			{
				scrip.Open();
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}
	
	void OnDestroy()
	{
		if(mPrefaObj !=null)
		{
			GameObject.Destroy(mPrefaObj);
		}
		mPrefaObj = null;
	}
	
	void OnEnable()
	{
		if(mPrefaObj !=null)
		{
			mPrefaObj.gameObject.SetActive(true);
		}
	}
	
	void OnDisable()
	{
		if(mPrefaObj !=null)
		{
			mPrefaObj.gameObject.SetActive(false);
		}
	}
	
	static public void PopHidden()
	{
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildRankList))     
        {
            Hidden();
		}
	}
	
    static public void Hidden()
    {
        WildRankingListSgl playerRanking = LMMonoSignleton<WildRankingListSgl>.GetInstanceWithoutCreate();
        if (playerRanking != null)
        {
            // OnDestroy then destroys the window instance as well.
            GameObject.Destroy(playerRanking.gameObject);
        }               
    }       
}
