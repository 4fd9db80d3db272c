/*
 * Creates the building info panel under the "UIRootCache" object and removes it again. Open
 * instantiates the prefab on first use, registers it with UIRootCacheManager and passes the block
 * to the panel script. Later calls reuse the same panel. Enabling and disabling this object show
 * and hide the panel. PopHidden destroys this object, whose OnDestroy destroys the panel, but only
 * when UIRootCacheManager pops its entry.
 */
using System;
using UnityEngine;

public class WildBuildInfoSgl : LMMonoSignleton<WildBuildInfoSgl>
{
    GameObject mPrefaObj;

    string mPrefabPath = "UI/WildClient/BuildInfoPanel";
    public void Open(int blockID, bool isUpgrade = false)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is loaded and pushed only once; later Open calls just refresh the
            // existing panel.
            if (mPrefaObj == null)
            {
                GameObject prefab = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildBuildingInfo, this.gameObject, UIPriority.Default));

            }
            WildBuildInfoScript Script = mPrefaObj.GetComponent<WildBuildInfoScript>();
            if (Script != null)
            {
                Script.SetDisplay(blockID, isUpgrade);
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
            UnityEngine.Object.Destroy(mPrefaObj);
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
        // Destroys the panel only when UIRootCacheManager reports a successful pop for this entry.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildBuildingInfo))
        {
            Hidden();

        }

    }
    public static void Hidden()
    {
        // Does not create an instance, so calling this with no panel open does nothing.
        WildBuildInfoSgl tmp = LMMonoSignleton<WildBuildInfoSgl>.GetInstanceWithoutCreate();
        if (tmp != null)
        {
            GameObject.Destroy(tmp.gameObject);
        }
    }
}
