/*
 * Places the QR scan prefab "UI/QRScan" under the "UIRootCache" object on the first Open and
 * pushes a QRScan entry on UIRootCacheManager; unlike the other panels it calls no script on the
 * panel. Later Opens do nothing while the panel exists. PopHidden destroys this singleton, and
 * with it the panel, only when the pop succeeds, and the panel is shown or hidden with this
 * object.
 */
using UnityEngine;

//二维码扫描
public class UIQRScanSgl : LMMonoSignleton<UIQRScanSgl>
{
    GameObject mPrefaObj = null;
    string mPrefabPath = "UI/QRScan";

    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        { 
            if (mPrefaObj == null)
            {
                GameObject prefabObj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefabObj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_QRScan, base.gameObject), true);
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

    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_QRScan))
        {
            Hidden();
        }
    }

    public static void Hidden()
    {
        UIQRScanSgl instanceWithoutCreate = LMMonoSignleton<UIQRScanSgl>.GetInstanceWithoutCreate();
        if (instanceWithoutCreate != null)
        {
            GameObject.Destroy(instanceWithoutCreate.gameObject);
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
