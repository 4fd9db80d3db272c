/*
 * Singleton host for the shop panel. On the first Open it loads the prefab under UIRootCache and
 * pushes the shop onto the UI stack; every Open then calls WildShopScript.Open. Enabling,
 * disabling or destroying this object shows, hides or destroys the panel as well.
 */
using UnityEngine;

public class WildShopSgl : LMMonoSignleton<WildShopSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/Shop";

    public void Open(enMessageGetMoreType enShopType = enMessageGetMoreType.enType_Null)
    {
        // Without a UIRootCache object, Open only logs an error and builds no panel.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The push happens only when the panel is first created, so repeated opens add one
            // stack entry.
            if (mPrefaObj == null)
            {
                var prefab = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                //自己打开的窗口自己来压栈
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildShop, gameObject, UIPriority.Default),true, UIPriority.Default);
            }

            WildShopScript tMainTap = mPrefaObj.GetComponent<WildShopScript>();
            if (tMainTap != null)
                tMainTap.Open(enShopType);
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

    /// <summary>
    /// When the pop succeeds, this singleton is destroyed, and its OnDestroy destroys the panel.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildShop))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildShopSgl tMainTap = LMMonoSignleton<WildShopSgl>.GetInstanceWithoutCreate();
        if (tMainTap != null)
            Destroy(tMainTap.gameObject);
    }

}
