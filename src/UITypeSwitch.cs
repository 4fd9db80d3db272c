/*
 * Drives a three-tab selector of map types with a scrollable grid of map items. Set rebuilds the
 * grid from SceneFactory's list for the chosen type, returns the scroll panel to its start,
 * highlights the item at mMapIndex and restyles the three tabs. The tab click handlers reset
 * mMapIndex to 0 before switching to a different type. Each item gets MapClick as its callback,
 * and the left and right buttons move the highlight through the same method, so mMapIndex names
 * the highlighted item that GetMapId reports.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;


public class UITypeSwitch : MonoBehaviour
{
    #region UI区
    public UISprite mSprite0;
    public UILabel mLable0;

    public UISprite mSprite1;
    public UILabel mLable1;

    public UISprite mSprite2;
    public UILabel mLable2;

    public UIGrid mGrid;
    public UIPanel mScrllView;
    public GameObject mMapSelectItemPfb;//map对象prefab

    public GameObject mFightJoinBtn;

    #endregion

    private int mMapIndex = 0;                                      //当前选中第几个
    private List<SceneItem> mapList = new List<SceneItem>();        //当前选中的类型的地图列表
    private List<MapSelectItemScript> mapItemObjList = new List<MapSelectItemScript>();
    /// <summary>
    /// -1 matches no type, so the first Set call always rebuilds.
    /// </summary>
    private int mSelectIndex = -1;                                  //当前选中项

    void OnDestroy()
    {
        mSprite0 = null;
        mLable0 = null;

        mSprite1 = null;
        mLable1 = null;

        mSprite2 = null;
        mLable2 = null;

        mGrid = null;
        mScrllView = null;
        mMapSelectItemPfb = null;

        mFightJoinBtn = null;
    }

    public int GetSelectIndex()
    {
        return mSelectIndex;
    }

    /// <summary>
    /// Reads the map at mMapIndex from the current type's list, so the list must be non-empty; Set
    /// keeps the index below the item count.
    /// </summary>
    public int GetMapId()
    {
        return mapList[mMapIndex].mID;
    }
    //iSelectIndex 当前的模式0 高速 1 竞赛 2 融合
    void Set(int iSelectIndex)
    {
        // Repeating the current type does nothing, so re-clicking the active tab keeps the grid
        // and highlight as they are.
        if (mSelectIndex != iSelectIndex)
        {
            mSelectIndex = iSelectIndex;

            //先移除所有的
            while (0 < mGrid.transform.childCount)
            {
                GameObject go = mGrid.GetChild(0).gameObject;
                // Unparenting first matters because Destroy is deferred to the end of the frame:
                // without it childCount would not drop and this loop would not end.
                go.transform.parent = null;
                GameObject.Destroy(go);
            }
            mapItemObjList.Clear();

            //根据选择，添加对应的地图
            mapList = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItemListByType(mSelectIndex);

            for (int i = 0; i < mapList.Count; i++)
            {
                // Each item is given its list position i and MapClick, so a tap reports an index
                // that fits both mapList and mapItemObjList, which are filled in the same order.
                GameObject go = NGUITools.AddChild(mGrid.gameObject, mMapSelectItemPfb);
                mapItemObjList.Add(go.GetComponent<MapSelectItemScript>());
                go.GetComponent<MapSelectItemScript>().SetDisplay(mapList[i].mID, i, MapClick);
            }

            //刷新背景界面
            mGrid.Reposition();

            // Disabling any running SpringPanel stops it from pulling the panel toward an old
            // target. The x offset and clip offset are then zeroed so a new list starts scrolled
            // to its beginning.
            if (null != mScrllView.GetComponent<SpringPanel>())
            {
                mScrllView.GetComponent<SpringPanel>().enabled = false;
            }
            mScrllView.transform.localPosition = new Vector3(0, mScrllView.transform.localPosition.y, 0);
            mScrllView.clipOffset = Vector2.zero;
 
            // A saved index outside the new list falls back to the first item, e.g. index 4 with
            // only 3 maps becomes 0; with an empty list nothing is highlighted.
            if (mMapIndex >= mapItemObjList.Count)
            {
                mMapIndex = 0;
            }
            
            for (int i = 0; i < mapItemObjList.Count; i++)
            {
                if (i == mMapIndex)
                {
                    mapItemObjList[i].SetHighLight(true);
                }
                else
                {
                    mapItemObjList[i].SetHighLight(false);
                }
            }
            //根据当前选中的项，进行一些刷新
            if (mSelectIndex == 0)
            {
                //高速
                mSprite0.spriteName = "anniu_3";
                // The selected tab gets anniu_3 and dark grey text (49/255 per channel), and the
                // others get anniu_4 and light blue (141, 182, 237). Only types 0 and 1 show
                // mFightJoinBtn, and any other index is styled like type 2.
                mLable0.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_0);
                mLable0.color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);
                mLable0.effectColor = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);

                mSprite1.spriteName = "anniu_4";
                mLable1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_1);
                mLable1.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable1.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mSprite2.spriteName = "anniu_4";
                mLable2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_2);
                mLable2.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable2.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mFightJoinBtn.SetActive(true);    
            }
            else if (mSelectIndex == 1)
            {
                //竞赛
                mSprite0.spriteName = "anniu_4";
                mLable0.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_0);
                mLable0.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable0.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mSprite1.spriteName = "anniu_3";
                mLable1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_1);
                mLable1.color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);
                mLable1.effectColor = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);

                mSprite2.spriteName = "anniu_4";
                mLable2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_2);
                mLable2.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable2.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mFightJoinBtn.SetActive(true);    
            }
            else
            {
                //融合
                mSprite0.spriteName = "anniu_4";
                mLable0.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_0);
                mLable0.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable0.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mSprite1.spriteName = "anniu_4";
                mLable1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_1);
                mLable1.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
                mLable1.effectColor = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

                mSprite2.spriteName = "anniu_3";
                mLable2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TYPE_2);
                mLable2.color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);
                mLable2.effectColor = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);

                mFightJoinBtn.SetActive(false);    
            }
        }       
    }

    /// <summary>
    /// Defaults to type 2, which also hides mFightJoinBtn.
    /// </summary>
    public void SetDisplay(int iDefaultIndex=2)
    {
        Set(iDefaultIndex);
    }

    public void OnType0ClickEvent()
    {
        // Switching to another type starts at its first map; clicking the active tab keeps the
        // current map.
        if (mSelectIndex != 0) mMapIndex = 0;
        Set(0);
    }

    public void OnType1ClickEvent()
    {
        if (mSelectIndex != 1) mMapIndex = 0;
        Set(1);
    }
    public void OnType2ClickEvent()
    {
        if (mSelectIndex != 2) mMapIndex = 0;
        Set(2);
    }

    /// <summary>
    /// Highlights only the item at mapIndex and clears the rest. Callers pass either an item's own
    /// index or, from the arrow buttons, a neighbour already checked against 0 and Count - 1.
    /// </summary>
    void MapClick(int mapIndex)
    {
        mMapIndex = mapIndex;
        for (int i = 0; i < mapItemObjList.Count; i++)
        {
            if (i == mMapIndex)
            {
                mapItemObjList[i].SetHighLight(true);
            }
            else
            {
                mapItemObjList[i].SetHighLight(false);
            }
        }
    }

    //滚动事件
    public void OnLeftBtnClick()
    {
        if (mMapIndex > 0)
        {
            MapClick(mMapIndex - 1);
        }      
    }

    public void OnRightBtnClick()
    {
        // With an empty list Count - 1 is -1, so the button does nothing; with 5 maps it stops at
        // index 4.
        if (mMapIndex < mapItemObjList.Count - 1)
        {
            MapClick(mMapIndex + 1);
        } 
    }
}
