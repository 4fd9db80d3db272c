/*
 * Opens the share screen unless the login data disables sharing. Otherwise it places the
 * "UI/PlayerShare" prefab under "UIRootCache" once, pushes a PlayerShare entry on
 * UIRootCacheManager, and calls the screen's Open on every request. PopHidden destroys the
 * singleton after a successful pop, which destroys the panel, and enable state is mirrored onto
 * the panel.
 */
using UnityEngine;

public class UIPlayerShareSgl : LMMonoSignleton<UIPlayerShareSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/PlayerShare";

    public void Open()
    {
		// disable_share blocks opening when it parses to a number above 0; null or empty allows
		// it, and a non-numeric value makes int.Parse throw.
		bool token = false;
		string check = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.disable_share;
		if (check != null && check.Length > 0) {
			token = int.Parse(check) > 0;
		}
		if (token) {
			return;
		}
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        { 
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_PlayerShare, base.gameObject), true);
            }
            UIPlayerShareScript lkrInfo = mPrefaObj.GetComponent<UIPlayerShareScript>();
            if (lkrInfo != null)
            {
                lkrInfo.Open();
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
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_PlayerShare))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIPlayerShareSgl instanceWithoutCreate = LMMonoSignleton<UIPlayerShareSgl>.GetInstanceWithoutCreate();
        if (instanceWithoutCreate != null)
        {
            GameObject.Destroy(instanceWithoutCreate.gameObject);
        }
    }
}
