/*
 * Wrapper over a UIRunnerShowGrid for choosing tank skins. SetDisplay stores the starting index
 * and centring callback and forwards the list to the runner. The arrow handlers forward to the
 * runner, and OnCenterAnimationFinish reports the runner's stand position through the stored
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;

public class UISelectGrid : MonoBehaviour
{
    public delegate void OnSetSelectGrid(int iIndex, GameObject itemPrefab);
    public delegate void OnCenterSelectGrid(int iIndex);
    public UIRunnerShowGrid mUIRunnerShowGrid;
    public OnSetSelectGrid mSetSelectGrid;
    public OnCenterSelectGrid mCenterSelectGrid;
    #region 继承
    void Start()
    {

    }
    #endregion

    /// <summary>
    /// 设置坦克外观控件队列
    /// </summary>
    int iCurIndex = 0;
    public void SetDisplay(List<TankSkinItem> tankSkinList, int iSelectItemIndex = 0,OnCenterSelectGrid callback = null, OnSetSelectGrid setSelectGrid =null)
    {
        iCurIndex = iSelectItemIndex;
        mCenterSelectGrid = callback;
        mUIRunnerShowGrid.SetDisplay(tankSkinList, iSelectItemIndex);
    }
    public void OnLeftArrowClick()
    {
        mUIRunnerShowGrid.OnLeftArrowClick();
    }
    public void OnRightArrowClick()
    {
        mUIRunnerShowGrid.OnRightArrowClick();
    }

    List<GameObject> mAttachmentObjList = new List<GameObject>();

    public List<GameObject> GetAttachmentObjList()
    {
        return mAttachmentObjList;
    }

    Transform tankItemTra = null;
    public void OnCenterAnimationFinish()
    {
        if (mCenterSelectGrid != null)
        {
            // The reported index comes from the runner's GetStandPos after centring, not from
            // iCurIndex. Nothing is reported when SetDisplay got no callback.
            mCenterSelectGrid(mUIRunnerShowGrid.GetStandPos());
        }
    }

    void OnDestroy()
    {
        mUIRunnerShowGrid = null;
        mAttachmentObjList.Clear();
        mAttachmentObjList = null;
        tankItemTra = null;
        mSetSelectGrid = null;
        mCenterSelectGrid = null;
    }

}
