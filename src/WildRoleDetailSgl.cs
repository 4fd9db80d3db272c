/*
 * Shows a role-detail panel as a child of the UIRootCache object and passes each Open call on to
 * the WildRoleDetailScript on that panel. The panel is built from the prefab on the first Open and
 * registered with UIRootCacheManager under enFuncName_WildRoleDetail. Later Open calls reuse the
 * same panel. The panel's active state follows this singleton's enable state, and destroying the
 * singleton's game object also destroys the panel.
 */
using UnityEngine;

public class WildRoleDetailSgl :LMMonoSignleton<WildRoleDetailSgl> 
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/RoleDetail";

    public void Open(TankItemInfo heroItemInfo, ChangeSelectCard selectCard = null, bool isShowmEnergyPoint = false)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Only the first Open loads the prefab and pushes the registration, so opening again
            // while the panel exists pushes no duplicate entry.
            if(mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                // The registration records the singleton's own gameObject, not the panel.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildRoleDetail,gameObject,UIPriority.Default),true,UIPriority.Default);
            }

            WildRoleDetailScript script = mPrefaObj.GetComponent<WildRoleDetailScript>();
            if (script != null)
            {
                script.Open(heroItemInfo, selectCard, isShowmEnergyPoint);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        // The panel is parented under UIRootCache, not under this object, so it has to be
        // destroyed explicitly here.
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
    /// Returns the script's m3DAfterRoot, or null when the panel hasn't been built yet or has no
    /// WildRoleDetailScript.
    /// </summary>
    public GameObject GetMessageBoxRoot()
    {
        GameObject root = null;
        if (mPrefaObj != null)
        {
            WildRoleDetailScript script = mPrefaObj.GetComponent<WildRoleDetailScript>();
            if (script != null)
            {
                root = script.m3DAfterRoot;
            }
        }
        return root;
    }

    public static void PopHidden()
    {
        // The singleton is destroyed only when DoPop returns true; otherwise it stays.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildRoleDetail))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        WildRoleDetailSgl _sgl = LMMonoSignleton<WildRoleDetailSgl>.GetInstanceWithoutCreate();
        if (_sgl != null)
        {
            Destroy(_sgl.gameObject);
        }
    }
}
