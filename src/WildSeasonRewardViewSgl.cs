/*
 * Singleton host for the season reward view. It loads the prefab under UIRootCache on the first
 * Open and calls WildSeasonRewardView.Open on each call. Unlike the other hosts here, it never
 * registers with UIRootCacheManager, so only Hidden closes it: Hidden destroys the singleton, and
 * OnDestroy then destroys the view. OnEnable and OnDisable copy the singleton's active state onto
 * the view.
 */
using UnityEngine;
public class WildSeasonRewardViewSgl : LMMonoSignleton<WildSeasonRewardViewSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/SeasonRewardView";
    public void Open()
    {
        GameObject uiRootObject = GameObject.Find("UIRootCache");

        if (uiRootObject != null)
        {
            if (mPrefaObj == null)
            {
                Object obj = Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(uiRootObject, (GameObject)obj);
            }
            WildSeasonRewardView scp = mPrefaObj.GetComponent<WildSeasonRewardView>();
            if (scp != null)
            {
                scp.Open();
            }
        }
        else
            Debug.LogError("rootObj is null!!!");
    }

    void OnDestroy()
    {
        if (mPrefaObj != null)
            Destroy(mPrefaObj);
        mPrefaObj = null;
    }

    public static void Hidden()
    {
        WildSeasonRewardViewSgl inst = WildSeasonRewardViewSgl.GetInstanceWithoutCreate();
        if(inst != null)
            Destroy(inst.gameObject);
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
