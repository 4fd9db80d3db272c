/*
 * Singleton host for the season-settlement panel. On the first Open it loads the prefab under
 * UIRootCache and pushes one UIRootCacheManager entry with false for the hide flag, where the rune
 * screen passes true. Every Open passes the message to UISeasonSettlement.Open. OnEnable,
 * OnDisable and OnDestroy show, hide and destroy the panel together with this singleton.
 */
using GSProto;
using UnityEngine;
public class UISeasonSettlementSgl : LMMonoSignleton<UISeasonSettlementSgl>
{
    GameObject mPrefaObj;
    string mPrefabPath = "UI/WildClient/SeasonReward";

    public void Open(CMD_SEASON_FINISH_SC data)
    {
        GameObject uiRootObject = GameObject.Find("UIRootCache");

        if (uiRootObject != null)
        {
            if (mPrefaObj == null)
            {
                Object obj = Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(uiRootObject, (GameObject)obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_SeasonSettlement, this.gameObject, UIPriority.Default),
                    false /*隐藏界面*/, UIPriority.Default);
            }
            UISeasonSettlement scp = mPrefaObj.GetComponent<UISeasonSettlement>();
            if (scp != null)
            {
                scp.Open(data);
            }
        }
        else
            Debug.LogError("rootObj is null!!!");
    }

    void OnDestroy()
    {
        if (mPrefaObj != null)
            Destroy(mPrefaObj);
        mPrefaObj = null;
    }

    public static void PopHidden()
    {
        // The stack pop must succeed before the singleton is destroyed, and with it, through
        // OnDestroy, the panel.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_SeasonSettlement))
            Hidden();
    }

    public static void Hidden()
    {
        UISeasonSettlementSgl inst = UISeasonSettlementSgl.GetInstanceWithoutCreate();
        if (inst != null)
            Destroy(inst.gameObject);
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
