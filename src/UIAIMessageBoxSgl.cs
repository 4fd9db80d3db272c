/*
 * Keeps one message-box instance and routes each Open to it. The first Open loads the prefab and
 * places it under UIRootCache. If the buy-tank window is on top of the UIRootCacheManager stack,
 * the prefab goes under that window's message-box root instead. Later Opens reuse the same object
 * and call Refresh instead of Open. The singleton's enabled state is mirrored onto the box, and
 * Hidden destroys the singleton, whose OnDestroy destroys the box.
 */
using UnityEngine;

public class UIAIMessageBoxSgl : LMMonoSignleton<UIAIMessageBoxSgl>
{
	private GameObject mPrefaObj;
	private string mPrefabPath = "UI/WildClient/AIMessageBox";

	public UIAIMessageBoxSgl()
	{

	}

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        // Without a UIRootCache object nothing is created; only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if(rootObj != null)
        {
            UIMessageBoxScript messageBoxScript = null;

            // The parent chosen at creation is kept for later calls, even if the top window has
            // changed since.
            if(this.mPrefaObj != null)
            {
                messageBoxScript = this.mPrefaObj.GetComponent<UIMessageBoxScript>();
                if(messageBoxScript != null)
                {
                    messageBoxScript.Refresh(messageBoxData, callback);
                }
            }
            else
            {
                UnityEngine.Object obj = Resources.Load(mPrefabPath);

				//解决购买坦克提示界面的挡住的bug
				GameObject mbRoot = null;
				Func curFunc = UIRootCacheManager.GetInstance().Peek();
				if(curFunc != null && curFunc.mFunc == enFuncName.enFuncName_BuyTank)
				{
					UIBuyTankSgl instance = UIBuyTankSgl.GetInstance();
					if(instance != null)
					{
						mbRoot = instance.GetMessageBoxRoot();
					}
				}

				if(mbRoot != null)
                	this.mPrefaObj = NGUITools.AddChild(mbRoot, (GameObject)obj);
				else
					this.mPrefaObj = NGUITools.AddChild(rootObj, (GameObject)obj);
				
                if(this.mPrefaObj != null)
                {
                    messageBoxScript = this.mPrefaObj.GetComponent<UIMessageBoxScript>();
                    if(messageBoxScript != null)
                    {
                        messageBoxScript.Open(messageBoxData, callback);
                    }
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
        if (this.mPrefaObj != null)
        {
            GameObject.Destroy(this.mPrefaObj);
        }

        this.mPrefaObj = null;
	}

	void OnEnable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(true);
		}
	}

	void OnDisable()
	{
		if (this.mPrefaObj != null)
		{
			this.mPrefaObj.gameObject.SetActive(false);
		}
	}

    public static void Hidden()
    {
        UIAIMessageBoxSgl mbSgl = GetInstanceWithoutCreate();
        if (mbSgl != null)
        {
            GameObject.Destroy(mbSgl.gameObject);
        }
    }
}
