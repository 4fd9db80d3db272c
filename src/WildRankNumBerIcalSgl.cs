/*
 * Keeps a single ranking window. Open finds the UIRootCache object, instantiates the prefab from
 * Resources under it on first use and pushes this singleton onto the UI root stack, then forwards
 * the event ID and rank type to the window script. The singleton's enable and disable state is
 * mirrored onto the window, and destroying the singleton destroys the window. PopHidden destroys
 * it only when the stack pop reports success.
 */
using System;
using UnityEngine;
using GSProto;

public class WildRankNumBerIcalSgl : LMMonoSignleton<WildRankNumBerIcalSgl>
{
	private GameObject mPrefaObj;
	
	private string mPrefabPath = "UI/WildClient/WildRankNumBerIcalList";
		
	public void Open(int iModelEventID, RankType rankType)
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if(rootObj != null)
		{
			// Later calls reuse the cached window, so the stack push happens once per window
			// instance.
			if(mPrefaObj == null)
			{
				GameObject pre = (GameObject)Resources.Load(mPrefabPath);
			
				mPrefaObj = NGUITools.AddChild(rootObj, pre);
				
				UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRankNumBerIcal, gameObject ), true);
			}
			
			WildRankNumBerIcalScript scrip = mPrefaObj.GetComponent<WildRankNumBerIcalScript>();
			if(scrip != null)
			{
				scrip.Open(iModelEventID, rankType);
			}
		}
		else
		{
			// Without the UIRootCache object nothing is created or opened.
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildRankNumBerIcal))     
        {
            Hidden();
		}
	}
	
    static public void Hidden()
    {
        WildRankNumBerIcalSgl playerRanking = LMMonoSignleton<WildRankNumBerIcalSgl>.GetInstanceWithoutCreate();
        if (playerRanking != null)
        {
            // Destroying the singleton's object runs its OnDestroy, which destroys the window as
            // well.
            GameObject.Destroy(playerRanking.gameObject);
        }               
    }       
}
