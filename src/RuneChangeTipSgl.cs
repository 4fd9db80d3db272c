/*
 * Singleton that creates the rune change tip from the Resources prefab under the UIRootCache
 * object on the first Open, then reuses that instance and passes each Open on to
 * RuneChangeTipScript.RefreshUI. The instance lives and dies with the singleton: enabling or
 * disabling the singleton shows or hides it, and destroying the singleton destroys it, which is
 * how Hidden closes the tip.
 */
using UnityEngine;

/// <summary>
/// 上下符玉提示单例
/// </summary>
public class RuneChangeTipSgl : LMMonoSignleton<RuneChangeTipSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/RuneChangeTip";

    public void Open(int runeId, SlotChangeType t)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject pref = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, pref);
            }
            RuneChangeTipScript script = mPrefaObj.GetComponent<RuneChangeTipScript>();
            if (script != null)
            {
                script.RefreshUI(runeId, t);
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
            Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    public static void Hidden()
    {
        // If no instance is returned, Hidden does nothing.
        RuneChangeTipSgl value = LMMonoSignleton<RuneChangeTipSgl>.GetInstanceWithoutCreate();
        if (value != null)
        {
            Object.Destroy(value.gameObject);
        }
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
}
