/*
 * Singleton front end for the gold animation. The first Open loads the prefab from Resources,
 * instantiates it under the scene object named UIRootCache and forwards the call to its
 * UICommonGoldAnimationScript. Later Opens reuse that instance. Hidden destroys the singleton at
 * once, and its OnDestroy destroys the instance. Enabling or disabling the singleton shows or
 * hides the instance.
 */
using UnityEngine;

//通用道具获得动画
//使用单例

public class UICommonGoldAnimationSgl : LMMonoSignleton<UICommonGoldAnimationSgl> {

	GameObject mPrefaObj;
	string mPrefabPath = "UI/WildClient/GoldAnimation";

	public void Open(enTypeCommonGoldAnimation enType, int iGoldNum, Transform start, Transform target, OnCommonGoldFinish finishEvent = null, float fMaxR = 150.0f, float fMinR = 50.0f, OnCommonGoldFinish oneGoldFinish = null)
	{
		Open(enType,iGoldNum, start.position, target.position, finishEvent, fMaxR, fMinR, oneGoldFinish);
	}

	public void Open(enTypeCommonGoldAnimation enType,int iGoldNum,Vector3 start,Vector3 target, OnCommonGoldFinish finishEvent = null, float fMaxR = 150.0f, float fMinR = 50.0f, OnCommonGoldFinish oneGoldFinish = null)
	{
		// Looked up by name on every call. Without it nothing is shown and only an error is
		// logged.
		GameObject rootObj =  GameObject.Find("UIRootCache");

		if (rootObj != null)
		{
			if (mPrefaObj == null)
			{
				// Loaded only once per singleton. Later calls take the else branch and start a new
				// burst on the same instance, adding coins to its list.
				GameObject TempObj = ((GameObject)Resources.Load(mPrefabPath));
				mPrefaObj = NGUITools.AddChild(rootObj, TempObj);	
				UICommonGoldAnimationScript Script = mPrefaObj.GetComponent<UICommonGoldAnimationScript>();
				if (Script != null)
				{
					Script.Open(enType,iGoldNum, start, target, finishEvent, fMaxR, fMinR, oneGoldFinish);
				}
			}
			else
			{
				UICommonGoldAnimationScript Script = mPrefaObj.GetComponent<UICommonGoldAnimationScript>();
				if (Script != null)
				{
					Script.Open(enType, iGoldNum, start, target, finishEvent, fMaxR, fMinR, oneGoldFinish);
				}
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

	public GameObject GetPrefaObj()
	{
		return mPrefaObj;
	}

	void OnDestroy()
	{
		if (mPrefaObj != null)
		{
			GameObject.Destroy(mPrefaObj);
		}

		mPrefaObj = null;
	}

	static public void Hidden()
	{
		UICommonGoldAnimationSgl instance = GetInstanceWithoutCreate();
		if (instance != null)
		{
			// When GetInstanceWithoutCreate returns null, Hidden does nothing.
			DestroyImmediate(instance.gameObject);
		}
	}

    private void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

}
