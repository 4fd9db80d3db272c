/*
 * Head portrait picker panel. Open stores the close callback, hooks the grid's cell fill and click
 * events, and sets the cell count from the player factory's portrait list. A cell is drawn
 * selected when its portrait ID matches mSelectHeadID, and a click moves the selection. Closing
 * reports the chosen ID through the callback before popping the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;



public class UIPlayerInfoHeadPoratoit : MonoBehaviour
{
    public LMGridScript mGrid;
    public OnPlayerInfoHeadPorataitClick mOnPlayerInfoHeadPorataitClick;
    public UITextureInfo mTextureBg;
    int mSelectHeadID = 0;
    List<FenbeNex.HeadPortraitItem> mSzHeadPortraitList = new List<FenbeNex.HeadPortraitItem>();

    void Start() 
    {
        mTextureBg.SetDisplay("bj_1");
    }

    public void Open(OnPlayerInfoHeadPorataitClick onPlayerInfoHeadPorataitClick)
    {
        mOnPlayerInfoHeadPorataitClick = onPlayerInfoHeadPorataitClick;
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        
        SetDisplay();

    }

    public void SetDisplay()
    {
        // Starts from the ID saved under "HeadID", or 1 when none is saved; this class only reads
        // the key.
        mSelectHeadID = PlayerPrefs.GetInt("HeadID", 1);
        mSzHeadPortraitList = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitList();
        mGrid.SetCount(mSzHeadPortraitList.Count);
    }

    void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells map to list positions row by row: with mCacheCol 4, row 2 col 1 is index 9.
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIPlayerInfoHeadPoratoitItem script = cell.GetComponent<UIPlayerInfoHeadPoratoitItem>();
        if(script != null)
        {
            if(mSelectHeadID == mSzHeadPortraitList[index].mID)
            {
                script.SetDisPlay(mSzHeadPortraitList[index], true);
            }
            else
            {
                script.SetDisPlay(mSzHeadPortraitList[index], false);
            }
        }
    }

    void HandleCellClick(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
        // Each cached cell is cast to the item script and matched by its position i, so cell order
        // is taken to follow portrait list order; the clicked cell records its ID and gets the
        // selected border, and the rest are cleared.
        List<LMBaseCellScript> m = mGrid.GetListData();
        if(m != null)
        {
            for(int i = 0; i < m.Count; i++)
            {
                UIPlayerInfoHeadPoratoitItem script = (UIPlayerInfoHeadPoratoitItem)m[i];
                if (script != null)
                {
                    if(i == index)
                    {
                        mSelectHeadID = script.mHeadPortraitID;
                        script.SetDisPlay(mSzHeadPortraitList[i], true);
                    }
                    else
                    {
                        script.SetDisPlay(mSzHeadPortraitList[i], false);
                    }
                }
            }
        }
    }

    public void OnCloseClick()
    {
        if(mOnPlayerInfoHeadPorataitClick != null)
        {
            mOnPlayerInfoHeadPorataitClick(mSelectHeadID);
        }
        UIPlayerInfoHeadPoratoitSgl.PopHidden();
    }

    void OnDestroy() 
    {
        mSzHeadPortraitList.Clear();
        mSzHeadPortraitList = null;
        // Detaching the handlers stops the grid from calling back into this destroyed component.
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;
        mTextureBg = null;
    }
   
}
