/*
 * Opens the player info panel on demand. The first Open loads "UI/PlayerInfo" from Resources under
 * the "UIRootCache" object and pushes a PlayerInfo entry on UIRootCacheManager, and every Open
 * forwards the UUID and IsFightTeam flag to the panel's UIPlayerInfo. PopHidden destroys this
 * singleton only when the pop succeeds, and OnDestroy then destroys the panel; OnEnable and
 * OnDisable mirror this object's active state onto the panel.
 */
using UnityEngine;

public class UIPlayerInfoSgl : LMMonoSignleton<UIPlayerInfoSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/PlayerInfo";

    public void Open(string UUID, bool IsFightTeam = false)
    {
        // Without this root nothing is loaded or pushed, and only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_PlayerInfo, base.gameObject), true);
            }
            UIPlayerInfo lkrInfo = mPrefaObj.GetComponent<UIPlayerInfo>();
            if (lkrInfo != null)
            {
                lkrInfo.Open(UUID, IsFightTeam);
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

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_PlayerInfo))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIPlayerInfoSgl instanceWithoutCreate = LMMonoSignleton<UIPlayerInfoSgl>.GetInstanceWithoutCreate();
        if (instanceWithoutCreate != null)
        {
            GameObject.Destroy(instanceWithoutCreate.gameObject);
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
