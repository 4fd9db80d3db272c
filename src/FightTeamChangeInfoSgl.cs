/*
 * Builds the team-info editing panel on demand under the scene object named UIRootCache and
 * forwards team data to its FightTeamChangeInfoScript. The first Open loads the prefab from
 * Resources, adds it as a child and pushes an entry for this singleton onto UIRootCacheManager;
 * later calls reuse that panel. The panel's active state follows this singleton's enable state.
 * PopHidden destroys the singleton, and its OnDestroy then destroys the panel.
 */
using UnityEngine;
using GSProto;

public class FightTeamChangeInfoSgl : LMMonoSignleton<FightTeamChangeInfoSgl>
{

    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/FightTeamChangeInfo";

    public void Open(CMD_TEAM_GET_PLAYER_TEAM_INFO_SC myData )
    {
        // Without a UIRootCache object, nothing is built and only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject tmpObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, tmpObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FightTeamInfoChange, this.gameObject, UIPriority.Default),
                    true, UIPriority.Default);
            }
            // Runs on every Open, so reopening refreshes the fields from the new data.
            FightTeamChangeInfoScript ss = mPrefaObj.GetComponent<FightTeamChangeInfoScript>();
            if (ss != null)
            {
                ss.Open(myData);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
#region life cycle


    void OnDestroy()
    {
        if (mPrefaObj != null)
            Object.Destroy(mPrefaObj);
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

#endregion
    public static void PopHidden()
    {
        // The singleton is destroyed only when the pop call returns true.
        if ( UIRootCacheManager.DoPop(enFuncName.enFuncName_FightTeamInfoChange))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        // If the lookup returns no instance, there is nothing to destroy.
        FightTeamChangeInfoSgl Instance = FightTeamChangeInfoSgl.GetInstanceWithoutCreate();
        if (Instance != null)
        {
            Object.Destroy(Instance.gameObject);
        }

    }
}
