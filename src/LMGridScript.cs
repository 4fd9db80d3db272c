/*
 * Lays out NGUI cells in rows and columns under a container object by cloning the template mCell,
 * and keeps the cells in mCellList in row-major order. SetCount works out mRow and mCol from the
 * cell count and mCacheCol. It then either rebuilds every cell (Reset) or grows or shrinks the
 * current list (InitLow, InitHeight), and passes each filled slot to onSetCell so the caller can
 * fill it in. The grid subscribes to the cells' select, edit and long-press events and forwards
 * them through its own public delegates, handling highlights on select. Awake records the start
 * position and scroll offset, which InitGrid and ResetInitPos later restore.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMGridScript : MonoBehaviour
{
    public delegate void OnCellClick(int row, int col, GameObject obj);
    public delegate void OnEditCellClick(int row, int col);
    public delegate void OnSetCell(LMBaseCellScript cell);
    public delegate void OnSetCellFinish();
    public delegate void OnCellPressEnd(int row, int col, GameObject obj);
    public delegate void OnCellPress(int row, int col, GameObject obj);
    public delegate void OnCellPressStart(GameObject obj);

    public int mCnt;                //单元格数量
    public int mRow;                //行数
    public int mCol;                //列数
    public int mLeftMergin;         //左边距
    public int mTopMergin;          //顶部
    public GameObject mGrid;        //Grid
    public GameObject mCell;        //单元格对象模板
    /// <summary>
    /// Cells in the last, partly filled row, set by SetCount; for example 7 cells over 3 columns
    /// leave 1.
    /// </summary>
    private int mLeftCnt;           //被占用的单元格数量
    private Vector3 mInitPos = Vector3.zero;
    private Vector3 mLocalInitPos = Vector3.zero;
    /// <summary>
    /// Starting scroll offset: the UIPanel clip offset or, without a panel, the x and y of
    /// viewPortCamera.
    /// </summary>
    private Vector2 mInitOffsetPos = Vector2.zero;

    public OnSetCell onSetCell;
    public OnSetCellFinish onSetCellFinish;
    public OnCellClick onCellClick;
    public OnEditCellClick onEditCellClick;

    public OnCellPressEnd onCellPressEnd;
    public OnCellPress onCellPress;
    public OnCellPressStart onCellPressStart;

    /// <summary>
    /// In edit mode a click adds a highlight without clearing the others, and new cells also get
    /// the edit-cut event.
    /// </summary>
    public bool mIsEditMode;
    public bool mIsStopAdd;

    /// <summary>
    /// Configured column count; SetCount copies it into mCol on every call because mCol is narrowed
    /// when there are fewer cells than columns.
    /// </summary>
    public int mCacheCol;

    /// <summary>
    /// While true, SetCount rebuilds all cells from scratch instead of reusing the existing ones.
    /// </summary>
    private bool mResetMode = true;
    private List<LMBaseCellScript> mCellList = new List<LMBaseCellScript>();

    void Awake()
    {
        // If mGrid is not assigned, a child named Container must exist, because .gameObject is
        // read from the result of Find.
        if (mGrid == null)
        {
            mGrid = transform.Find("Container").gameObject;
        }

        // These starting values are captured once, before any scrolling, so InitGrid and
        // ResetInitPos can return to them.
        mInitPos = transform.position;
        mLocalInitPos = transform.localPosition;

        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null)
        {
            mInitOffsetPos = panel.clipOffset;
        }
        else
        {
            GameObject viewPortRoot = GameObject.Find("viewPortRoot");
            if (viewPortRoot != null)
            {
                // Only x and y are kept; when this is written back to localPosition, the Vector2
                // widens to a Vector3 with z set to 0.
                mInitOffsetPos = new Vector2(viewPortRoot.transform.Find("viewPortCamera").localPosition.x, viewPortRoot.transform.Find("viewPortCamera").localPosition.y);
            }
        }
    }

    public void InitGrid()
    {
        // Restores the position and scroll offset saved in Awake, then clears all highlights and
        // highlights the cell at row 0, column 0.
        transform.localPosition = mLocalInitPos;
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null)
        {
            transform.GetComponent<UIPanel>().clipOffset = mInitOffsetPos;
        }
        else
        {
            GameObject viewPortRoot = GameObject.Find("viewPortRoot");
            if (viewPortRoot != null)
            {
                viewPortRoot.transform.Find("viewPortCamera").localPosition = mInitOffsetPos;
            }
        }
        SetAllCellNormal();
        SetHightLight(0, 0);
    }

    public void ResetInitPos()
    {
        // Does the same steps as InitGrid: restores the saved position and offset, clears
        // highlights and highlights cell (0, 0).
        transform.localPosition = mLocalInitPos;
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null)
        {
            transform.GetComponent<UIPanel>().clipOffset = mInitOffsetPos;
        }
        else
        {
            GameObject viewPortRoot = GameObject.Find("viewPortRoot");
            if (viewPortRoot != null)
            {
                viewPortRoot.transform.Find("viewPortCamera").localPosition = mInitOffsetPos;
            }
        }
        SetAllCellNormal();
        SetHightLight(0, 0);
    }

    /**
     * 修正容器的定位
     * height-格子高度
    */
    public void FixedContainerPos(int cellHeight)
    {
        if (mGrid != null)
        {
            UIPanel panel = this.GetComponent<UIPanel>();
            if (panel != null)
            {
                //获取regin的高
                int viewHeight = (int)panel.finalClipRegion.w;
                // Centres a single cell row in the clip region using integer division: a 600-high
                // region with 100-high cells gives y = 250.
                int count = (viewHeight - cellHeight) / 2;

                mGrid.transform.localPosition = new Vector3(0, count, 0);
            }

        }
    }

    /**
     * 移动目标位置到指定
     * index-指定格子
    */
    public void MoveTargetPosByIndex(int iIndex, int iHeight)
    {
        if (mGrid != null)
        {
            UIPanel panel = this.GetComponent<UIPanel>();
            if (panel != null)
            {
                // Shifts relative to the current position rather than setting it, so each call
                // adds up; index 3 with height 100 moves the container up by 300. Nothing happens
                // without a UIPanel on this object.
                mGrid.transform.localPosition += new Vector3(0, iIndex*iHeight, 0);
            }
        }
    }

    /**
     * 设置列表总数量
     * SetCount
    */
    public void SetCount(int count)
    {
        mCnt = count;
        // With count 7 and mCacheCol 3: 7 / 3 = 2 rows, remainder 1 adds a third row. With count
        // 2: one row and mCol becomes 2. With count 0 neither branch runs, mRow keeps its old
        // value, and no cell is filled because every index fails the idx < mCnt test.
        mCol = mCacheCol;
        if (mCnt > mCol)
        {
            mRow = mCnt / mCol;
            mLeftCnt = mCnt % mCol;
            if (mLeftCnt > 0)
            {
                mRow += 1;
            }
        }
        else if (mCnt > 0 && mCnt <= mCol)
        {
            mRow = 1;
            mCol = mCnt;
        }
        
        // Outside reset mode, a larger count keeps the existing cells and adds more, while a
        // smaller or equal count trims the list.
        if (mResetMode)
        {
            Reset();
        }
        else
        {
            //1-to-n  n-to-n
            if (mCnt > mCellList.Count)
            {
                InitLow();
            }
            else
            {
                InitHeight();
            }
        }
    }

    /**
     * 获取某个格子的数据
    */
    public LMBaseCellScript GetData(int index)
    {
        // Returns null for an index past the end of mCellList.
        if(index < mCellList.Count)
        {
            return mCellList[index];
        }
        else
        {
            return null;
        }
    }

    /**
     * 设置某个格子的数据
    */
    public void SetData(int index, LMBaseCellScript data)
    {
        // The replacement takes over the old entry's row and column so that highlight lookups
        // still match this slot; assigning onCellSelect with = drops any other handlers already on
        // data. Out-of-range indexes are ignored.
        if (index < mCellList.Count)
        {
            data.onCellSelect = new LMBaseCellScript.OnCellSelect(HandleCellClick);
            data.mRow = mCellList[index].mRow;
            data.mCol = mCellList[index].mCol;
            mCellList[index] = data;
        }
    }

    /**
     * 获取列表数据
    */
    public List<LMBaseCellScript> GetListData()
    {
        return mCellList;
    }

    /**
     * 获取原始坐标点
    */
    public Vector2 GetLocalInitPos()
    {
        return new Vector2(mLocalInitPos.x, mLocalInitPos.y);
    }

    //reset
    private void Reset()
    {
        //children clear
        for (int idx = 0; idx < mGrid.transform.childCount; ++idx)
        {
            GameObject obj = mGrid.transform.GetChild(idx).gameObject;
            if (obj != null)
            {
                // Unity's Destroy takes effect at the end of the frame, so childCount stays the
                // same while this loop runs and every old child is visited.
                GameObject.Destroy(obj);
            }
        }

        // The list is emptied before rebuilding, so indexes into mCellList match the new row-major
        // order.
        mCellList.Clear();

        for (int i = 0; i < mRow; ++i)
        {
            for (int j = 0; j < mCol; ++j)
            {
                // Row-major index: with 3 columns, row 1 column 2 is index 5. Slots at or beyond
                // mCnt in the last row are left empty.
                int idx = i * mCol + j;
                if (idx < mCnt)
                {
                    LMBaseCellScript cell = null;
                    GameObject obj = NGUITools.AddChild(mGrid, mCell);
                    if (obj != null)
                    {
                        cell = obj.GetComponent<LMBaseCellScript>();
                        if (cell != null)
                        {
                            // x grows with the column and y goes negative with the row, so rows
                            // run downward from the container's origin; the spacing comes from
                            // each cell's own mWidth and mHeight.
                            Vector3 pos = new Vector3((float)j * cell.mWidth, (float)-i * cell.mHeight, 0);
                            cell.SetLocalPos(pos);
                            cell.mRow = i;
                            cell.mCol = j;

                            if (mIsEditMode)
                            {
                                cell.onCellEditCut += new LMBaseCellScript.OnCellEditCut(HandleEditCellClick);
                            }
                            // Cell events are routed through the grid's handlers, which apply
                            // highlights and then raise the grid's public delegates.
                            cell.onCellSelect += new LMBaseCellScript.OnCellSelect(HandleCellClick);
                            if (cell.mIsSupportLongTap)
                            {
                                cell.onCellPressStart += new LMBaseCellScript.OnCellPressStart(HandleCellPressStart);
                                cell.onCellPress += new LMBaseCellScript.OnCellPress(HandleCellPress);
                                cell.onCellPressEnd += new LMBaseCellScript.OnCellPressEnd(HandleCellPressEnd);
                            }
                            mCellList.Add(cell);
                        }
                    }
                    // Called for every occupied slot, even when the template has no
                    // LMBaseCellScript and cell is null.
                    if (onSetCell != null)
                    {
                        onSetCell(cell);
                    }
                }
            }
        }

        // Only the full rebuild raises this; InitLow and InitHeight do not.
        if (onSetCellFinish != null)
        {
            onSetCellFinish();
        }
    }

    //init data low
    private void InitLow()
    {
        for (int i = 0; i < mRow; ++i)
        {
            for (int j = 0; j < mCol; ++j)
            {
                LMBaseCellScript cell = null;
                int idx = i * mCol + j;
                // Existing cells are reused at their current positions, and only indexes past the
                // old list length get new objects.
                if (idx < mCellList.Count)   //old cell
                {
                    cell = mCellList[idx];
                }
                else if (idx >= mCellList.Count && idx < mCnt)   //add new cell
                {
                    GameObject obj = NGUITools.AddChild(mGrid, mCell);
                    if (obj != null)
                    {
                        cell = obj.GetComponent<LMBaseCellScript>();
                        if (cell != null)
                        {
                            Vector3 pos = new Vector3((float)j * cell.mWidth, (float)-i * cell.mHeight, 0);
                            cell.SetLocalPos(pos);
                            cell.mRow = i;
                            cell.mCol = j;

                            if (mIsEditMode)
                            {
                                cell.onCellEditCut += new LMBaseCellScript.OnCellEditCut(HandleEditCellClick);
                            }
                            cell.onCellSelect += new LMBaseCellScript.OnCellSelect(HandleCellClick);
                            if (cell.mIsSupportLongTap)
                            {
                                cell.onCellPressStart += new LMBaseCellScript.OnCellPressStart(HandleCellPressStart);
                                cell.onCellPress += new LMBaseCellScript.OnCellPress(HandleCellPress);
                                cell.onCellPressEnd += new LMBaseCellScript.OnCellPressEnd(HandleCellPressEnd);
                            }
                            mCellList.Add(cell);
                        }
                    }
                }
                // Every slot below mCnt is passed to onSetCell, both reused and new, so the caller
                // refreshes all of them.
                if (idx < mCnt)
                {
                    if (onSetCell != null)
                    {
                        onSetCell(cell);
                    }
                }
            }
        }
    }

    //init data height
    private void InitHeight()
    {
        //多余的部分回收与移除
        for (int i = 0; i < mCellList.Count; ++i)
        {
            // Cells at index mCnt and above are unsubscribed and their objects destroyed before
            // the list entries are removed.
            if (i >= mCnt)
            {
                LMBaseCellScript cell = mCellList[i];
                if (cell != null)
                {
                    cell.onCellSelect -= new LMBaseCellScript.OnCellSelect(HandleCellClick);
                    GameObject.Destroy(cell.gameObject);
                    cell = null;
                    
                }
                
            }
        }
        // Drops the trailing entries so that mCellList.Count equals mCnt; for 8 cells down to 5,
        // entries 5 to 7 are removed.
        mCellList.RemoveRange(mCnt, mCellList.Count - mCnt);

        //重新设置数据
        for (int i = 0; i < mRow; ++i)
        {
            for (int j = 0; j < mCol; ++j)
            {
                LMBaseCellScript cell = null;
                int idx = i * mCol + j;
                if (idx < mCnt)
                {
                    // After trimming, every index below mCnt refers to a surviving cell, which is
                    // passed to onSetCell for new data.
                    cell = mCellList[idx];
                }

                if (idx < mCnt)
                {
                    if (onSetCell != null)
                    {
                        onSetCell(cell);
                    }
                }
            }
        }
    }

    void HandleCellPressStart(GameObject obj)
    {
        if (onCellPressStart != null)
        {
            onCellPressStart(obj);
        }
    }

    void HandleCellPress(int row, int col, GameObject obj)
    {
        if (onCellPress != null)
        {
            onCellPress(row, col, obj);
        }
    }

    void HandleCellPressEnd(int row, int col, GameObject obj)
    {
        if (onCellPressEnd != null)
        {
            onCellPressEnd(row, col, obj);
        }
    }

    /*
     * 格子点击事件
    */
    void HandleCellClick(int row, int col, GameObject obj)
    {
        // In edit mode highlights build up as a multi-select unless mIsStopAdd is set; otherwise
        // all cells are cleared first so only one stays highlighted. onCellClick is raised in both
        // cases.
        if (mIsEditMode)
        {
            if (!mIsStopAdd)
                SetHightLight(row, col);

            if (onCellClick != null)
            {
                onCellClick(row, col, obj);
            }
        }
        else
        {
            //单选
            SetAllCellNormal();
            SetHightLight(row, col);

            if (onCellClick != null)
            {
                onCellClick(row, col, obj);
            }
        }
    }

    /// <summary>
    /// Highlights the same way as a click but ignores mIsStopAdd, so a long press in edit mode
    /// always adds a highlight.
    /// </summary>
    public void LoogPressSetHightLight(int row, int col)
    {
        if (mIsEditMode)
        {
            SetHightLight(row, col);
        }
        else
        {
            SetAllCellNormal();
            SetHightLight(row, col);
        }
    }

    /*
     * 编辑按钮事件
    */
    void HandleEditCellClick(int row, int col)
    {
        if (onEditCellClick != null)
        {
            onEditCellClick(row, col);
        }
    }

    /**
     * 设置高亮
    */
    void SetHightLight(int row, int col)
    {
        for(int i=0;i<mCellList.Count;i++)
        {
            // Converts (row, col) to a list index with mCacheCol; row 1, col 2 with 3 cached
            // columns selects index 5. Indexes outside the list highlight nothing.
            int value = row * mCacheCol + col;
            if (value == i)
            {
                LMBaseCellScript cell = mCellList[i];
                if (cell != null)
                {
                    cell.SetHightLight();
                }
                break;
            }
        }
    }

    /**
     * 设置全部为正常
    */
   void SetAllCellNormal()
    {
        for (int i = 0; i < mCellList.Count; ++i)
        {
            LMBaseCellScript cell = mCellList[i];
            if (cell != null)
            {
                cell.SetNormal();
            }
        }
    }


    void OnDestroy()
    {
        mCnt = 0;                //单元格数量
        mRow = 0;                //行数
        mCol = 0;                //列数
        mLeftMergin = 0;         //左边距
        mTopMergin = 0;          //顶部
        mLeftCnt = 0;           //被占用的单元格数量

        // The list is cleared and nulled together with all delegates and object fields, so
        // references to the cells and the callers' handlers are released.
        mCellList.Clear();
        mCellList = null;

        onEditCellClick = null;
        onSetCell = null;
        onCellClick = null;
        onSetCellFinish = null;
        mGrid = null;
        mCell = null;

        onCellPressStart = null;
        onCellPress = null;
        onCellPressEnd = null;

    }

}
