/*
 * Flag collection panel with two grids: the top grid shows owned flags in colour and the bottom
 * grid shows the rest dark. SetDisplay fills both lists from the actor info and the Flag table,
 * sets the progress label and sizes each grid. It also moves the bottom block below the top rows.
 * Each grid then calls back per cell, and the handler turns the cell's row and column into a list
 * index.
 */
using UnityEngine;
using FenbeNex;
 

public class WildCollectionFlagScript:MonoBehaviour {

    public LMGridScript mTopGrid;
    public LMGridScript mBottomGrid;
    public GameObject mTopObj;
    public GameObject mBottomObj;

    
    /// <summary>
    /// 收集进度显示
    /// </summary>
    public UILabel mProcess;

    /// <summary>
    /// 已经拥有国旗列表
    /// </summary>
    private System.Collections.Generic.List<string> mFlagList = new System.Collections.Generic.List<string>();

    //灰色黑
    private System.Collections.Generic.List<string> mDarkFlagList = new System.Collections.Generic.List<string>();

    /// <summary>
    /// The bottom block sits at this base y minus itemHeight for each top row.
    /// </summary>
    private int spaceHeight = -160;
    private int itemHeight = 78;

    void Start()
    {
        mTopGrid.onSetCell += HandleTopSetCell;
        mBottomGrid.onSetCell += HandleBottomSetCell;
    }

    /// <summary>
    /// 隐藏列表
    /// </summary>
    public void Open()
    {
        mTopGrid.gameObject.SetActive(false);
        mBottomGrid.gameObject.SetActive(false);
        mTopObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置国旗列表
    /// </summary>
    /// <param name="info"></param>
    public void SetDisplay(WildActorInfo info)
    {
        if (info.mFlagList != null)
        {
            mFlagList.Clear();
            mDarkFlagList.Clear();
            mFlagList.AddRange(info.mFlagList);

            Start();
            Open();

            LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Flag, FenbeNex.FlagItem>("Flag", false, true);
            var flagList = LMMonoSignleton<GameRes>.GetInstance().GetData<FenbeNex.FlagItem>();
            // The total is the full table count, including entry 0, which the loop below skips.
            mProcess.text = mFlagList.Count + "/" + flagList.Count;
            //list全部国旗
            for (int i = 1; i < flagList.Count; i++)
            {
                string[] strTmp = flagList[i].mFlag.Split('_');
                if (!mFlagList.Contains(strTmp[1]))
                {
                    mDarkFlagList.Add(flagList[i].mFlag);
                }
            }

            if (mFlagList.Count > 0)
            {

                mTopGrid.gameObject.SetActive(true);
                mTopObj.gameObject.SetActive(true);
                mTopGrid.SetCount(mFlagList.Count); 

            }

            if (mFlagList.Count > 0)
            {
                // Top rows rounded up, using the bottom grid's column count; for example, 9 flags
                // over 4 columns gives 3 rows and y = -160 - 78*3 = -394.
                double height = System.Math.Ceiling((float)mFlagList.Count / (float)mBottomGrid.mCol);
                double value = spaceHeight - itemHeight * height;


                mBottomObj.transform.localPosition = new Vector3(0, (float)(int)value, 0);
            }
            // With no owned flags, the bottom block keeps its previous position.
            mBottomObj.gameObject.SetActive(true);
            mBottomGrid.gameObject.SetActive(true);
            mBottomGrid.SetCount(mDarkFlagList.Count);
        }
    }

    /// <summary>
    /// 第一个表
    /// </summary>
    /// <param name="cell"></param>
    void HandleTopSetCell(LMBaseCellScript cell)
    {
        // Row times cached column count plus column; for example, row 2, column 1 with 4 columns
        // gives index 9.
        int index = cell.mRow * mTopGrid.mCacheCol + cell.mCol;

        WildCollectionFlagItemScript script = cell.GetComponent<WildCollectionFlagItemScript>();
        if (script != null)
        {
            script.SetDisPlay(false,mFlagList[index]);
        }
    }

    /// <summary>
    /// 第2个表
    /// </summary>
    /// <param name="cell"></param>
    void HandleBottomSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mBottomGrid.mCacheCol + cell.mCol;

        WildCollectionFlagItemScript script = cell.GetComponent<WildCollectionFlagItemScript>();
        if (script != null)
        {
            script.SetDisPlay(true, mDarkFlagList[index]);
        }
    }

    void OnDestroy()
    {
        mTopGrid.onSetCell -= HandleTopSetCell;
        mTopGrid = null;
        mBottomGrid.onSetCell -= HandleBottomSetCell;
        mBottomGrid = null;

        mFlagList.Clear();
        mDarkFlagList.Clear();
        mFlagList = null;
        mDarkFlagList = null;
    }
}
