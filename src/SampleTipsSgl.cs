/*
 * Shows short pop-up tip text through one shared tip object, created from a prefab on first use
 * and reused by later calls. Open and OpenGoodNews take the same path and differ only in the tip
 * type they pass on. A tip already on screen only gets its text replaced. The tip object follows
 * this singleton: it is shown and hidden with it, and destroyed with it when Hidden destroys the
 * singleton's GameObject.
 */
using UnityEngine;

// 专门为提示文字弹出而服务
public class SampleTipsSgl : LMMonoSignleton<SampleTipsSgl>
{
    /// <summary>
    /// The tip instance, null until the first Open or OpenGoodNews; once set it is reused, so the
    /// parent chosen on that first call stays for all later calls.
    /// </summary>
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/WildClient/SampleTips";

    public SampleTipsSgl()
    {
    }

    public void Open(string strContext, GameObject gameRoot = null, float fTime = 3.0f, TipsType type = TipsType.Warn)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        // This lookup must succeed even when gameRoot is passed; without it nothing is shown and
        // only an error is logged.
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                if (gameRoot == null)
                {
                    mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                }
                else
                {
                    mPrefaObj = NGUITools.AddChild(gameRoot, prefab);
                }
            }
            
            SampleTipsScript instance = mPrefaObj.GetComponent<SampleTipsScript>();
            if (instance != null)
            {
                // While a tip is showing, only its text changes; the fTime and type of this call
                // are dropped and the running tip keeps its own.
                if (instance.mIsShow)
                {
                    instance.SetContext(strContext);
                }
                else
                {
                    instance.SetDisplay(strContext, fTime, type);
                }
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    public void OpenGoodNews(string strContext, GameObject gameRoot = null, float fTime = 3.0f)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                if (gameRoot == null)
                {
                    mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                }
                else
                {
                    mPrefaObj = NGUITools.AddChild(gameRoot, prefab);
                }
            }

            SampleTipsScript instance = mPrefaObj.GetComponent<SampleTipsScript>();
            if (instance != null)
            {
                if (instance.mIsShow)
                {
                    instance.SetContext(strContext);
                }
                else
                {
                    instance.SetDisplay(strContext, fTime, TipsType.Good);
                }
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
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    public static void Hidden()
    {
        SampleTipsSgl instance = GetInstanceWithoutCreate();
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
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
