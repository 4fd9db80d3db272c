/*
 * Creates the member order panel on demand and keeps a single instance of it for this singleton.
 * Open parents the panel under the given root and sets its local position to (288, 0, 0). It then
 * moves the panel under the UIRootCache object before passing the member to FightTeamOrder.Open.
 * The first Open pushes an entry onto UIRootCacheManager; PopHidden pops it and, if that succeeds,
 * destroys the singleton, whose OnDestroy destroys the panel.
 */
using UnityEngine;
using GSProto;
public class FightTeamOrderSgl : LMMonoSignleton<FightTeamOrderSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/FightTeamOrder";

    public void Open(TeamMember data, GameObject root)
    {
        GameObject rootObj = root;
        GameObject oprootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject tmpObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, tmpObj);
                // This panel is pushed with false as the second argument, whereas the team-info
                // panel passes true.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeamOrder, this.gameObject, UIPriority.Default), false, UIPriority.Default);
            }
            else
            {
                // A reused panel is moved back under root, so the offset set next is again
                // relative to root.
                mPrefaObj.transform.parent = root.transform;
            }
            // The offset is applied while the panel is a child of root, so (288, 0, 0) is relative
            // to root. Assigning Transform.parent afterwards keeps the world position, so the
            // panel stays beside root even after it moves under UIRootCache.
            mPrefaObj.transform.localPosition = new Vector3(288, 0, 0);
            mPrefaObj.transform.parent = oprootObj.transform;
            FightTeamOrder ss = mPrefaObj.GetComponent<FightTeamOrder>();
            if (ss != null)
            {
                ss.Open(data);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    #region life Cycle
    
    private void OnDestroy()
    {
        if (mPrefaObj != null)
            Object.Destroy(mPrefaObj);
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
    #endregion

    public static void PopHidden()
    {
        if ( UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeamOrder)){
            Hidden();
        }
    }

    public static void Hidden()
    {
        FightTeamOrderSgl Instance = 
            FightTeamOrderSgl.GetInstanceWithoutCreate();
        if (Instance != null)
        {
            Object.Destroy(Instance.gameObject);
        }

    }
}
