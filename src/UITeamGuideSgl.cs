/*
 * Singleton that shows the team guide prefab under UIRootCache and starts it. Open creates the
 * instance once and calls UITeamGuideScript.SetDisplay on each call, which restarts the guide at
 * step 0. Hidden destroys the singleton, and its OnDestroy destroys the instance.
 */
using UnityEngine;
public class UITeamGuideSgl : LMMonoSignleton<UITeamGuideSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/TeamGuide";

    public UITeamGuideSgl()
    {

    }
    public void Open()
    {
        GameObject rootObject = GameObject.Find("UIRootCache");
        if (rootObject != null)
        {

            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObject, prefab);
            }
            UITeamGuideScript spinGuideScript = mPrefaObj.GetComponent<UITeamGuideScript>();
            if (spinGuideScript != null)
            {
                spinGuideScript.SetDisplay();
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
            GameObject.Destroy(mPrefaObj);
        mPrefaObj = null;
    }
    public static void Hidden()
    {
        UITeamGuideSgl temUIGameResultMVP = LMMonoSignleton<UITeamGuideSgl>.GetInstanceWithoutCreate();
        if (temUIGameResultMVP != null)
            GameObject.Destroy(temUIGameResultMVP.gameObject);
    }
    /// <summary>
    /// The prefab instance follows the singleton's enabled state, showing when it is enabled and
    /// hiding when it is disabled.
    /// </summary>
    void OnEnable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
            mPrefaObj.gameObject.SetActive(false);
    }
}
