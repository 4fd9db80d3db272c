/*
 * Keeps one chip-offer panel, created on the first Open from a Resources prefab under the
 * UIRootCache object and reused after that. Each Open is forwarded to the panel's
 * WildBuyChipMessageScript. Hidden destroys the singleton's own object, and its OnDestroy then
 * destroys the panel.
 */
using UnityEngine;
using FenbeNex;

public class WildBuyChipMessageSgl : LMMonoSignleton<WildBuyChipMessageSgl>
{
    GameObject mPrefaObj;

    const string mPrefabPath = "UI/WildClient/BuyHeroChipMessageBox";

    public void Open(int iHeroID, int iCost, int iShopID, string mName)
    {
        var rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
            }

            if (mPrefaObj != null)
            {
                WildBuyChipMessageScript script = mPrefaObj.GetComponent<WildBuyChipMessageScript>();
                if (script != null)
                {
                    script.Open(iHeroID, iCost, iShopID , mName);
                }
            }
        }
        else
        {
            // Without the root, nothing is created or shown.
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

    /// <summary>
    /// new hides the inherited Hidden; it returns quietly when no instance exists.
    /// </summary>
    public static new void Hidden()
    {
        WildBuyChipMessageSgl mIns = LMMonoSignleton<WildBuyChipMessageSgl>.GetInstanceWithoutCreate();
        if (mIns != null)
        {
            GameObject.Destroy(mIns.gameObject);
        }
    }
    /// <summary>
    /// OnEnable and OnDisable keep the panel's active state in step with this object's.
    /// </summary>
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

}
