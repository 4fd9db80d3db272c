/*
 * Singleton that builds the announcement box on first use by loading its prefab from Resources and
 * adding it under the UIRootCache object. Later Open calls reuse the box and hand the text and
 * callback to its UIAnnouncementScript. The box follows the singleton: it is shown and hidden with
 * it, and OnDestroy destroys it.
 */
using UnityEngine;

public class UIAnnouncementSgl : LMMonoSignleton<UIAnnouncementSgl>
{
    private GameObject mPrefaObj;
    private string mPrefabPath = "UI/WildClient/AnnouncementMessageBox";

    public void Open(string news, UIAnnouncementScript.OnOKCallBack c = null)
    {
        // Without a UIRootCache object only an error is logged, so the box never opens and its
        // callback never runs.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject objRes = (GameObject)Resources.Load(mPrefabPath);

                mPrefaObj = NGUITools.AddChild(rootObj, objRes);
            }

            UIAnnouncementScript script = mPrefaObj.GetComponent<UIAnnouncementScript>();
            if (script != null)
            {
                script.Open(news, c);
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

    /// <summary>
    /// Destroys the whole singleton object at once, and OnDestroy then destroys the box with it, so
    /// an announcement opened right after (by the close callback) gets a new singleton and box.
    /// </summary>
    public static void Hidden()
    {
        UIAnnouncementSgl notice = LMMonoSignleton<UIAnnouncementSgl>.GetInstanceWithoutCreate();
        if (notice != null)
        {
            DestroyImmediate(notice.gameObject);
        }
    }

    public static void PopHidden()
    {
        // Hides only when UIRootCacheManager.DoPop reports that the announcement entry was popped.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Announcement))
        {
            Hidden();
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
