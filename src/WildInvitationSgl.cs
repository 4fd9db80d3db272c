/*
 * Singleton that owns the invitation panel. Open loads the prefab from Resources once, parents it
 * under the UIRootCache object and registers it on the UI stack; on every call it also reopens the
 * panel's WildInvitationScript. The panel's active state follows this singleton's enable state,
 * and destroying the singleton destroys the panel. PopHidden pops the stack entry and, only when
 * that succeeds, Hidden destroys the singleton.
 */
using System;
using UnityEngine;

using GSProto;

public class WildInvitationSgl : LMMonoSignleton<WildInvitationSgl>
{
    /// <summary>
    /// Instantiated panel; it stays null until the first Open that finds the root, and is cleared
    /// again on destruction.
    /// </summary>
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/WildInvitation";

    //-------------------------------------------------------------------------
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                UnityEngine.Object rootResource = Resources.Load(mPrefabPath);

                mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)rootResource);

                // Pushed only when the panel is first created, so a repeated Open adds no extra
                // stack entry.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildInvitation, gameObject, UIPriority.Default)
                                          , false, UIPriority.Default);
            }

            WildInvitationScript wildInvitationSgl = mPrefaObj.GetComponent<WildInvitationScript>();

            if (wildInvitationSgl != null)
            {
                // Runs on every Open, so each call restarts the panel's request cycle.
                wildInvitationSgl.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    //-------------------------------------------------------------------------
    void OnDestroy()
    {

        if (mPrefaObj != null)
        {
            Destroy(mPrefaObj);
        }

        mPrefaObj = null;
    }

    //-------------------------------------------------------------------------
    void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    //-------------------------------------------------------------------------
    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildInvitation))
        {
            Hidden();
        }
    }
    //------------------------------------------------------------------
    public static void Hidden()
    {
        WildInvitationSgl instance = LMMonoSignleton<WildInvitationSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            // Destroying the singleton object triggers OnDestroy, which also destroys the panel.
            Destroy(instance.gameObject);
        }
    }
}
