/*
 * Owns the rewards panel. Both typed Open overloads copy their entries into an object list and
 * forward to the general Open. On first use it finds "UIRootCache", creates the prefab there and
 * pushes the rewards entry onto UIRootCacheManager. Each call then hands data, title, description
 * and event to UIRewardsShowScript. PopHidden destroys the singleton only when the pop succeeds,
 * and enabling, disabling or destroying the singleton shows, hides or destroys the panel.
 */
using GSProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRewardsShowSgl : LMMonoSignleton<UIRewardsShowSgl>
{
    private GameObject mPrefaObj = null;
    string mPrefabPath = "UI/WildClient/RewardsShow";

    public UIRewardsShowSgl()
    {
    }

    //奖励打开
    //data AwardUnit
    //data OpenChestResult

    public void Open(List<AwardUnit> data,string title = "",string des= "", RewardsOperaEvent operaEvent = null)
    {
        List<object> o = new List<object>();
        // A null list throws here, before anything opens.
        o.AddRange(data.ToArray());
        Open(o, title, des,operaEvent);
    }

    public void Open(List<OpenChestResult> data, string title = "", string des = "", RewardsOperaEvent operaEvent = null)
    {
        List<object> o = new List<object>();
        o.AddRange(data.ToArray());
        Open(o, title, des, operaEvent);
    }

    public void Open(List<object> data,string title = "",string des = "",RewardsOperaEvent operaEvent = null)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                var pfb = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, pfb);
                //push
                UIRootCacheManager.DoPush(new Func(global::enFuncName.enFuncName_RewardsShow, base.gameObject),false);
            }
         
            UIRewardsShowScript old = mPrefaObj.GetComponent<UIRewardsShowScript>();
            if (old != null)
            {
                old.Open(data,title,des,operaEvent);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }


    public static void PopHidden()
    {
        // Hidden runs only when DoPop returns true for the rewards entry.
        if (UIRootCacheManager.DoPop(global::enFuncName.enFuncName_RewardsShow))
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        UIRewardsShowSgl go = UIRewardsShowSgl.GetInstanceWithoutCreate();
		if (go != null)
		{
			GameObject.Destroy(go.gameObject);
		}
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
}
