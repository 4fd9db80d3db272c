/*
 * Singleton that shows the login guide prefab under the UIRootCache object. Open creates the
 * prefab instance once and passes the step to its UILoginGuide on every call. Hidden destroys the
 * singleton's own object, whose OnDestroy then destroys the instance.
 */
using UnityEngine;

public class UILoginGuideSgl : LMMonoSignleton<UILoginGuideSgl>
{
    private GameObject mPrefaObj = null;
    private string mPrefabPath = "UI/WildClient/LoginGuide";

    public UILoginGuideSgl()
    {

    }

    public void Open(int iStep)
    {
        GameObject rootObject = GameObject.Find("UIRootCache");
        if (rootObject != null)
        {

            // The instance is kept in mPrefaObj and reused, so repeated Open calls only change the
            // step shown.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObject, prefab);
            }
            UILoginGuide spinGuideScript = mPrefaObj.GetComponent<UILoginGuide>();
            if (spinGuideScript != null)
            {
                spinGuideScript.SetDisplay(iStep);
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
        UILoginGuideSgl temUIGameResultMVP = LMMonoSignleton<UILoginGuideSgl>.GetInstanceWithoutCreate();
        if (temUIGameResultMVP != null)
            GameObject.Destroy(temUIGameResultMVP.gameObject);
    }
    /// <summary>
    /// Enabling or disabling the singleton shows or hides the guide along with it.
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
