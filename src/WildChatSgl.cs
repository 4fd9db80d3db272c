/*
 * Singleton that opens the social chat panel. The first Open instantiates the SocialChat prefab
 * under UIRootCache and registers itself with UIRootCacheManager as enFuncName_WildSocialChat,
 * then each Open passes the name and UUID to WildChatScript.SetDisplay. The panel follows the
 * singleton's enable state and is destroyed with it.
 */
using UnityEngine;

using GSProto;




//Sgl
public class WildChatSgl : LMMonoSignleton<WildChatSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = @"UI/WildClient/SocialChat";

    public void Open(string strName, string strUUID)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildSocialChat, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildChatScript Script = mPrefaObj.GetComponent<WildChatScript>();

            if (Script != null)
            {
                Script.SetDisplay(strName, strUUID);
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

    /// <summary>
    /// Called from WildChatScript.HandleCloseEvent. The singleton, and with it the panel, is
    /// destroyed only when the stack entry was popped.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildSocialChat))
        {
            Hidden();
        }
    }


    public static void Hidden()
    {
        WildChatSgl sgl = WildChatSgl.GetInstanceWithoutCreate();
        if (sgl != null)
        {
            GameObject.Destroy(sgl.gameObject);
        }
    }


}
