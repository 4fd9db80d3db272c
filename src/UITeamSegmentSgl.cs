/*
 * Singleton that owns the segment rules panel. Open creates the prefab under the UIRootCache
 * object on first use, pushes an entry for it on UIRootCacheManager, and fills it; later calls
 * only refill it. The panel's visibility follows this component's enabled state. Destroying the
 * singleton, as Hidden does, also destroys the panel.
 */
using UnityEngine;

public class UITeamSegmentSgl : LMMonoSignleton<UITeamSegmentSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/DuanweiDes";
    //---------Public Method------------
    public void Open()
	{
		GameObject rootObj = GameObject.Find("UIRootCache");
		if (rootObj != null)
		{
			// The push happens only when the prefab is created, so repeated Open calls add no
			// duplicate cache entries. If UIRootCache is missing, only an error is logged and
			// nothing is shown.
			if (mPrefaObj == null)
			{
				GameObject ResObj = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(rootObj, ResObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_TeamSegment,
                                          this.gameObject,
                                          UIPriority.Default), true, UIPriority.Default);
			}

		    var component = mPrefaObj.GetComponent<UITeamSegmentAbout>();

		    if (component != null)
		    {
		        component.SetDisplay();
		    }
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

    //---------Framework------------
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }

        mPrefaObj = null;
    }

    void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }

    }

    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
   
    }

    //---------Static Method------------

    /// <summary>
    //
    //	Description: 弹出
    // 
    /// </summary>
    public static void PopHidden()
    {
        // Hidden runs only when DoPop reports success for the segment entry, so a failed pop
        // leaves the panel in place.
        if ( UIRootCacheManager.DoPop(enFuncName.enFuncName_TeamSegment) )
        {
            Hidden();
        }
    }

    /// <summary>
    //
    //	Description: 界面隐藏
    // 
    /// </summary>

    public static void Hidden()
    {
        UITeamSegmentSgl CacheGO = UITeamSegmentSgl.GetInstanceWithoutCreate();
        if (CacheGO != null)
        {
            GameObject.Destroy(CacheGO.gameObject);
        }
    }
    
}
