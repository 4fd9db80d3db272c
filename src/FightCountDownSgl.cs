/*
 * Creates the FightCountDown panel from a Resources prefab under the UIRootCache object on the
 * first Open, and forwards the seconds to it on every Open. Destroying this singleton destroys the
 * panel as well, and enabling or disabling the singleton shows or hides the panel.
 */
using UnityEngine;

public class FightCountDownSgl : LMMonoSignleton<FightCountDownSgl> {
	
	private GameObject mPrefaObj;
	//父物体必须为UIroot 确保字体缩放正确
    private string mPrefabPath = "UI/WildClient/FightCountDown";
    public void Open(int sec)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // The prefab is instantiated once per singleton instance, and later calls reuse it.
            if (mPrefaObj==null)
            {
				UnityEngine.Object obj = Resources.Load(mPrefabPath);                             
                mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);
            }
			
			FightCountDown popbox = mPrefaObj.GetComponent<FightCountDown>();        
			if (popbox!=null)			
			{
				popbox.Open(sec);
			}
		}
		else
		{
			// If UIRootCache is not found, nothing is created and only an error is logged.
			Debug.LogError("rootObj is null!!!");
		}

    }
	
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
			UnityEngine.Object.Destroy(mPrefaObj);
        }
        mPrefaObj = null;      
    }

    public static void Hidden()
    {
        FightCountDownSgl Sgl = LMMonoSignleton<FightCountDownSgl>.GetInstanceWithoutCreate();

        if (Sgl != null)
        {
            UnityEngine.Object.Destroy(Sgl.gameObject);
        }
    }
    //设置显示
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
