/*
 * Handles pointer input on one grid cell at mRow, mCol and reports it through public delegate
 * fields that other code assigns. mIsSupportLongTap picks one of two modes. Without it, OnClick
 * marks the cell selected and raises onCellSelect. With it, OnPress records the start time and
 * pointer position, and Update raises onCellPress every frame while the pointer stays held near
 * the start for at least 0.1 s. Release then raises onCellPressEnd after a long hold or
 * onCellSelect after a short one. The virtual SetNormal, SetHightLight and SetEditMode are empty
 * here and do nothing unless overridden.
 */
using UnityEngine;

public class LMBaseCellScript : MonoBehaviour
{
    //cell行坐标
    public int mRow;
    //cell列坐标
    public int mCol;
    //布局宽度,用于表示占用格子数
    public int mWidth;
    //布局高度,用于表示占用格子数
    public int mHeight;

    //是否支持长按
    public bool mIsSupportLongTap;

    /// <summary>
    /// Set true on selection and never cleared except in OnDestroy, so once selected a cell stays
    /// selected.
    /// </summary>
    private bool mIsSelected;
    private float mTimeTick;

    private bool mIsPress;
    /// <summary>
    /// Pointer position at press start, in screen pixels; Update compares the live
    /// Input.mousePosition with it against the 10-pixel mPosDelta.
    /// </summary>
    private Vector3 mPressStartPos = Vector3.zero;

    //长按位置偏差值
    private float mPosDelta = 10;

    //长按时间
    private float mLongTabTime = 0.1f;

    #region 选中状态回调
    public delegate void OnCellSelect(int row, int col, GameObject obj);
    public OnCellSelect onCellSelect;

    public delegate void OnCellEditCut(int row, int col);
    public OnCellEditCut onCellEditCut;
    #endregion

    #region 按下状态回调
    public delegate void OnCellPressStart(GameObject obj);
    public OnCellPressStart onCellPressStart;

    public delegate void OnCellPressEnd(int row, int col, GameObject obj);
    public OnCellPressEnd onCellPressEnd;

    public delegate void OnCellPress(int row, int col, GameObject obj);
    public OnCellPress onCellPress;

    public delegate void OnCellClick(int row, int col, GameObject obj);
    public OnCellClick onCellClick;
    #endregion

    private void Start()
    {

    }

    private void Update()
    {
        if (mIsPress && mIsSupportLongTap)
        {
            // Moving 10 pixels or more suppresses onCellPress but does not end the press, and
            // moving back within range resumes it. Timing uses realtimeSinceStartup, so it is
            // unaffected by Time.timeScale.
            if (Vector3.Distance(Input.mousePosition, mPressStartPos) < mPosDelta)
            {
                float tempDelta = Time.realtimeSinceStartup - mTimeTick;

                if (tempDelta >= mLongTabTime)
                {
                    if (null != onCellPress)
                    {
                        onCellPress(mRow, mCol, this.gameObject);
                    }
                }
            }
        }
    }

    private void OnClick()
    {
        if (mIsSupportLongTap)
        {
            return;
        }

        //处理正常回调
        if (!mIsSelected)
        {
            mIsSelected = true;
        }

        if (null != onCellSelect)
        {
            onCellSelect(mRow, mCol, this.gameObject);
        }

    }

    private void OnPress(bool isPress)
    {
        if (!mIsSupportLongTap)
        {
            return;
        }

        mIsPress = isPress;

        if (isPress)
        {
            mPressStartPos = Input.mousePosition;

            mTimeTick = Time.realtimeSinceStartup;

            if (null != onCellPressStart)
            {
                onCellPressStart(this.gameObject);
            }

        }
        else
        {
            // Release does not check distance. A hold of 0.1 s or more ends with onCellPressEnd
            // even if the pointer moved away, and a shorter one, e.g. 0.05 s, counts as a
            // selection.
            float deltaTime = Time.realtimeSinceStartup - mTimeTick;

            if (deltaTime >= mLongTabTime)
            {
                if (null != onCellPressEnd)
                {
                    onCellPressEnd(mRow, mCol, this.gameObject);
                }
            }
            else
            {
                //处理正常回调
                if (!mIsSelected)
                {
                    mIsSelected = true;
                }

                if (null != onCellSelect)
                {
                    onCellSelect(mRow, mCol, this.gameObject);
                }
            }

            mTimeTick = 0;
            mPressStartPos = Vector3.zero;
        }
    }

    protected void OnDestroy()
    {
        mRow = 0;
        mCol = 0;
        mWidth = 0;
        mHeight = 0;
        mIsSelected = false;

        onCellSelect = null;
        onCellPressStart = null;
        onCellPress = null;
        onCellPressEnd = null;
        onCellClick = null;
    }

    #region virtual method
    public virtual void SetNormal()
    {

    }

    public virtual void SetHightLight()
    {

    }

    public virtual void SetEditMode()
    {

    }
    #endregion

    #region common method
    /// <summary>
    /// 设置本地坐标
    /// </summary>
    /// <param name="pos"></param>
    public void SetLocalPos(Vector3 pos)
    {
        this.transform.localPosition = pos;
    }

    /// <summary>
    /// 是否选中
    /// </summary>
    /// <returns></returns>
    public bool IsSelected()
    {
        return mIsSelected;
    }

    public void OnOtherPress(bool isPress)
    {
        OnPress(isPress);
    }
    /// <summary>
    /// 获取是否按下
    /// </summary>
    /// <returns></returns>
    public bool GetIfPress()
    {
        return mIsPress;
    }

    /// <summary>
    /// 响应OnClick事件
    /// </summary>
    public void OnCellOnClick()
    {
        // onCellSelect must be assigned first, as it is invoked here without a null check.
        onCellSelect(mRow, mCol, this.gameObject);
    }

    public void ExchangeCellOnClickEvent(OnCellSelect OldOnCellSelect, OnCellSelect NewOnCellSelect, GameObject iExchangeObj=null)
    {
        // Row and column are saved first because mRow and mCol are overwritten before the other
        // cell takes them. For example, this cell at (1,2) and the other at (3,4) end up at (3,4)
        // and (1,2).
        int TempRow = mRow;
        int TempCol = mCol; 
        // With no other object, or one lacking WildHeroItemScript, only this cell's onCellSelect
        // is replaced.
        if (iExchangeObj != null)
        {
            WildHeroItemScript TempObj = iExchangeObj.GetComponent<WildHeroItemScript>();
            if (TempObj != null)
            {
                //交换
                mCol = TempObj.mCol;
                mRow = TempObj.mRow;

                TempObj.onCellSelect = null;
                TempObj.onCellSelect = OldOnCellSelect;

                TempObj.mCol = TempCol;
                TempObj.mRow = TempRow;
            }
        }
        onCellSelect = null;
        onCellSelect = NewOnCellSelect;
    }
    #endregion
}
