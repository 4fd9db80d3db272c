/*
 * Owns a single instance of the room UI prefab under the UIRootCache object and passes room
 * replies to its UIWildOnBattleScript. Either Open overload creates the prefab on first use and
 * registers an OnBattle entry with UIRootCacheManager; later calls reuse it. The prefab is held in
 * a static field, so the static queries read through it and return defaults with an error log when
 * it is absent. Enabling or disabling the singleton shows or hides the prefab, and destroying the
 * singleton destroys the prefab too.
 */
using UnityEngine;
using GSProto;

//大乱斗房间管理
public class UIWildOnBattleSgl : LMMonoSignleton<UIWildOnBattleSgl>
{
    static string mPrefabPath = "UI/WildClient/WildOnBattle";
    /// <summary>
    /// Static, so it outlives any one lookup; null until the first Open and reset in OnDestroy.
    /// </summary>
    static GameObject mPrefaObj;
   
    public UIWildOnBattleSgl()
    {
        
    } 

    public void Open(CMD_JOIN_ROOM_SC joinRoomSC)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // Creation and the UIRootCacheManager push happen together, so repeated Open calls
            // reuse the prefab without pushing a second entry.
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);

                // The pushed entry points at the singleton's own game object, not at the prefab.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_OnBattle,base.gameObject,UIPriority.Default),true, UIPriority.Default);
                
            }

            

            UIWildOnBattleScript script = mPrefaObj.GetComponent<UIWildOnBattleScript>();
            if (script != null)
            {
                script.Open(joinRoomSC);
            }
        }
        else
        {
            // Without UIRootCache nothing is created or shown; only an error is logged.
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// Same flow as the join-room overload, for a create-room reply.
    /// </summary>
    public void Open(CMD_CREATE_ROOM_SC res)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_OnBattle, base.gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            UIWildOnBattleScript script = mPrefaObj.GetComponent<UIWildOnBattleScript>();
            if (script != null)
            {
                script.Open(res);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// Clearing the static reference makes the next Open build the prefab and register it again.
    /// </summary>
    void OnDestroy()
    {
        if(mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }

        mPrefaObj = null;
    }

    public static void PopHidden()
    {
        // The room ID is reset to -1 before the pop, whether or not the pop succeeds; the
        // singleton is destroyed only when DoPop returns true.
        LMMonoSignleton<LoginManager>.GetInstance().mRoomID = -1;
        if(UIRootCacheManager.DoPop(enFuncName.enFuncName_OnBattle))
        {
            Hidden();
        }
        
    }

    public static void Hidden()
    {
        // GetInstanceWithoutCreate keeps Hidden from creating a singleton only to destroy it.
        UIWildOnBattleSgl instance = LMMonoSignleton<UIWildOnBattleSgl>.GetInstanceWithoutCreate();
        if(instance!=null)
        {
            GameObject.Destroy(instance.gameObject);
        }
    }

    /// <summary>
    /// With no prefab the room counts as not full.
    /// </summary>
    public static bool isMemberFull()
    {
        if(mPrefaObj == null)
        {
            return false;
        }

        return mPrefaObj.GetComponent<UIWildOnBattleScript>().isMemberFull();
    }

    public static int GetRoomId()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return 0;
        }

        return mPrefaObj.GetComponent<UIWildOnBattleScript>().GetRoomId();
    }

    public static RoomGameRule GetRoomMapType()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return RoomGameRule.enRoomGameRule_Misc;
        }
        return mPrefaObj.GetComponent<UIWildOnBattleScript>().GetMapType();
    }

    public static RoomType GetRoomType()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return RoomType.RoomType_Error;
        }

        return mPrefaObj.GetComponent<UIWildOnBattleScript>().GetRoomType();
    }

    public static GameSecondType GetGameSecondType()
    {
        if (mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return GameSecondType.GameSecondType_Normal;
        }

        return mPrefaObj.GetComponent<UIWildOnBattleScript>().GetGameSecondType();
    }

    /// <summary>
    /// Mirrors the singleton's active state onto the prefab.
    /// </summary>
    void OnEnable()
    {
        if(mPrefaObj != null)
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
