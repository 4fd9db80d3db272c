/*
 * Lazily opens the share message box. The first Open puts "UI/ShareMessageBox" under "UIRootCache"
 * and pushes a ShareMessage entry on UIRootCacheManager, and every Open passes the callback and
 * starting text to UIShareMessageScript. PopHidden destroys the singleton, and thus the box, when
 * the pop succeeds; enable state is mirrored onto the box.
 */
using UnityEngine;

public class UIShareMessageSgl : LMMonoSignleton<UIShareMessageSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/ShareMessageBox";

    public void Open(OnInputEventCallBack callback, string strDes)
    {
        // With no root, the callback is never stored and only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        { 
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                // This entry is pushed with false where the other panels here pass true.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_ShareMessage, base.gameObject), false);
            }
            UIShareMessageScript script = mPrefaObj.GetComponent<UIShareMessageScript>();
            if (script != null)
            {
                script.Open(callback, strDes);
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
            Destroy(mPrefaObj);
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


    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_ShareMessage))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIShareMessageSgl instanceWithoutCreate = LMMonoSignleton<UIShareMessageSgl>.GetInstanceWithoutCreate();
        if (instanceWithoutCreate != null)
        {
            GameObject.Destroy(instanceWithoutCreate.gameObject);
        }
    }
}
