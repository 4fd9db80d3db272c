/*
 * Drives a three-slot rotating carousel of tank skin items. SetDisplay fills the slots and marks
 * the selected one. The arrow handlers tween the root around the vertical axis in 120-degree
 * steps, and GetStandPos stops the tween and finds the slot that ended nearest the center marker.
 * mVRotate is the state these calls share: RotateBySelectIndex sets it from the selection, and
 * each arrow click tweens from it and then advances it, so the next click continues from the last
 * target. Without a prior SetDisplay or RotateBySelectIndex, mVRotate stays at zero, the angle for
 * slot 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRunnerShowGrid : MonoBehaviour
{
    public UISmallPartItemScript[] mSmallPartItems;
    public Transform mCenterTra;
    public Transform mRoot;

    private Vector3 mVRotate = Vector3.zero;
    private int iCurIndex = 0;
    /// <summary>
    /// Yaw for each selectable slot: 0, -120 and 120 degrees for slots 0, 1 and 2. There are only
    /// three entries, so RotateBySelectIndex accepts indices 0 to 2.
    /// </summary>
    private int[] mRotateAngle = new int[3] { 0, -120, 120 };
    public float fR;

    public void SetDisplay(List<FenbeNex.TankSkinItem> tankSkinList, int iSelectItemIndex = 0)
    {
        iCurIndex = iSelectItemIndex;
        // Slots past the end of the list get null, so two skins and three slots leave slot 2
        // empty. Skins beyond the slot count are not shown.
        for (int i = 0; i < mSmallPartItems.Length; i++)
        {
            if (i < tankSkinList.Count)
            {
                mSmallPartItems[i].Setdisplay(tankSkinList[i], i);
            }
            else
            {
                mSmallPartItems[i].Setdisplay(null,i);
            }
        }
        RotateBySelectIndex(iSelectItemIndex);
    }
    /// <summary>
    /// 通过坦克的选择进行旋转
    /// </summary>
    /// <param name="iIndex"></param>
    public void RotateBySelectIndex(int iIndex)
    {
        // Only stores the target yaw as the start for the next arrow tween; mRoot itself is not
        // rotated here. An index outside 0 to 2 throws.
        mVRotate = new UnityEngine.Vector3(0,mRotateAngle[iIndex], 0);
        for (int i = 0; i < mSmallPartItems.Length; i++)
        {         
            if (i == iIndex)
            {
                mSmallPartItems[i].SetSelectPart(true);
            }
            else
            {
                mSmallPartItems[i].SetSelectPart(false); 
            }
        }
    }
    public void OnLeftArrowClick()
    {
        TweenRotation twRo = mRoot.GetComponent<TweenRotation>();
        if (twRo != null)
        {
            twRo.enabled = true;
            twRo.from = mVRotate;
            // Advances by +120 after setting from, so the tween plays from the previous target.
            // For example, from slot 1 (-120) one left click tweens -120 to 0. The angle keeps
            // accumulating past 360 without wrapping.
            mVRotate += new Vector3(0,120, 0);
            twRo.to = mVRotate;


            // Rewinding before playing restarts a tween that already finished or is mid-play from
            // the new from value.
            twRo.ResetToBeginning();
            twRo.PlayForward();
        }
    }
    public void OnRightArrowClick()
    {
        TweenRotation twRo = mRoot.GetComponent<TweenRotation>();
        if (twRo != null)
        {
            twRo.enabled = true;
            twRo.from = mVRotate;
            // Mirror of the left arrow, stepping -120 degrees; from 0, one right click tweens 0 to
            // -120.
            mVRotate += new Vector3(0, -120, 0);
            twRo.to = mVRotate;


            twRo.ResetToBeginning();
            twRo.PlayForward();

            
        }
    }
    public int GetStandPos()
    {
        TweenRotation twRo = mRoot.GetComponent<TweenRotation>();
        if (twRo != null)
        {            
            // Disabling the tween freezes the root where it currently is, so the distance check
            // measures the layout as it stands.
            twRo.enabled = false;
        }
        int iTarPos = 0;
        // The start distance means nothing has been found yet; if every item is 10000 or more
        // away, slot 0 is returned. On equal distances the lower index wins because the test is
        // strict.
        float fPosTo = 10000f;
        for (int i = 0; i < mSmallPartItems.Length; i++)
        {
            if ((mCenterTra.transform.localPosition -mSmallPartItems[i].transform.localPosition).magnitude < fPosTo)
            {
                iTarPos = i;
                fPosTo = (mCenterTra.transform.localPosition - mSmallPartItems[i].transform.localPosition).magnitude;
            }
        }
        for (int i = 0; i < mSmallPartItems.Length; i++)
        {
            if (i == iTarPos)
            {
                mSmallPartItems[i].SetSelectPart(true);
            }
            else
            {
                mSmallPartItems[i].SetSelectPart(false);
            }
        }
        return iTarPos;        
    }
    /// <summary>
    /// Drops the inspector references on teardown; the referenced objects themselves are not
    /// destroyed here.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < mSmallPartItems.Length; i++)
        {
            mSmallPartItems[i] = null;
        }
        mSmallPartItems = null;
        mCenterTra = null;
        mRoot = null;
    }
}
