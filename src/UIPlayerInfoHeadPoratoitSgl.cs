/*
 * Lazily opens the portrait picker. On first use, Open finds the "UIRootCache" object, loads the
 * "UI/ChangeHeadPortait" prefab, adds it under that root and pushes a HeadPoratoitSelect entry on
 * UIRootCacheManager, then passes the callback to the panel's script. The panel follows this
 * singleton's enable state. Closing pops the entry and destroys the singleton, whose OnDestroy
 * removes the panel.
 */
using UnityEngine;

//更换头像单例
public class UIPlayerInfoHeadPoratoitSgl : LMMonoSignleton<UIPlayerInfoHeadPoratoitSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/ChangeHeadPortait";

    public void Open(OnPlayerInfoHeadPorataitClick onPlayerInfoHeadPorataitClick)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        { 
            // Later calls reuse the existing panel and only call its Open again, without a second
            // push.
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_HeadPoratoitSelect, base.gameObject), true);
            }
            UIPlayerInfoHeadPoratoit script = mPrefaObj.GetComponent<UIPlayerInfoHeadPoratoit>();
            if (script != null)
            {
                script.Open(onPlayerInfoHeadPorataitClick);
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
        // The singleton is destroyed only when DoPop reports true.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_HeadPoratoitSelect))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIPlayerInfoHeadPoratoitSgl instanceWithoutCreate = LMMonoSignleton<UIPlayerInfoHeadPoratoitSgl>.GetInstanceWithoutCreate();
        if (instanceWithoutCreate != null)
        {
            GameObject.Destroy(instanceWithoutCreate.gameObject);
        }
    }

}
