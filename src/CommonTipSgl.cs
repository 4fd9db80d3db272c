/*
 * Creates the common tip prefab under the "UIRootCache" object on the first Open, then hands each
 * Open call's data to its CommonTipScript. Hidden destroys the singleton's game object, and its
 * OnDestroy then destroys the tip instance too.
 */
using UnityEngine;

public class CommonTipSgl : LMMonoSignleton<CommonTipSgl>
{
    private GameObject mPrefaObj = null;
    string mPrefabPath = "UI/CommonTip";

    public CommonTipSgl()
    {
    }

    public void Open(object data)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Created only once; later Open calls just refresh the existing tip.
            if (mPrefaObj == null)
            {
                var pfb = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, pfb);
            }
            CommonTipScript old = mPrefaObj.GetComponent<CommonTipScript>();
            if (old != null)
            {
                old.RefreshUI(data);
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
		CommonTipSgl go = CommonTipSgl.GetInstanceWithoutCreate();
		if (go != null)
		{
			GameObject.Destroy(go.gameObject);
		}
    }
}
