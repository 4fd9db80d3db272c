/*
 * A lazily created singleton that owns the single-rune sell box. Open finds the UIRootCache
 * object, creates the box prefab under it on the first call and pushes an entry onto
 * UIRootCacheManager's stack, then passes the rune to the box. PopHidden pops that entry and, on
 * success, destroys the singleton, whose OnDestroy also destroys the box. OnEnable and OnDisable
 * keep the box's visibility in step with the singleton.
 */
using System;
using GSProto;
using FenbeNex;
using UnityEngine;

public class UIQRuneSingleSaleBoxSgl : LMMonoSignleton<UIQRuneSingleSaleBoxSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/RuneSingleSaleBox";
    public void Open(GSProto.RuneItem data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is created and pushed only once per singleton, so opening again just
            // refreshes the same box.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_RuneSingleSaleBox,gameObject,UIPriority.Default),false,UIPriority.Default);
            }
            RuneSingleSaleBoxScript mRuneSingleSaleBoxScript = mPrefaObj.GetComponent<RuneSingleSaleBoxScript>();
            if (mRuneSingleSaleBoxScript != null)
            {
                mRuneSingleSaleBoxScript.SetDisplay(data);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
        
    }

    void OnDestroy()
    {
        if(mPrefaObj!=null) Destroy(mPrefaObj);
        mPrefaObj = null;
    }

    /// <summary>
    /// Destroys the singleton only when UIRootCacheManager reports it popped this box's entry.
    /// </summary>
    public static void PopHidden()
    {
        if(UIRootCacheManager.DoPop(enFuncName.enFuncName_RuneSingleSaleBox))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        // Uses the no-create getter, so calling Hidden when no box exists does not create a
        // singleton.
        UIQRuneSingleSaleBoxSgl mSgl = LMMonoSignleton<UIQRuneSingleSaleBoxSgl>.GetInstanceWithoutCreate();
        if (mSgl != null)
        {
            Destroy(mSgl.gameObject);
        }
    }

    void OnEnable()
    {
        if (mPrefaObj != null) mPrefaObj.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (mPrefaObj != null) mPrefaObj.gameObject.SetActive(false);
    }
}
