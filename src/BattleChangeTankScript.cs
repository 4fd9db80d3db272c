/*
 * Builds the grid of tanks the player can switch to in battle and handles taps on it. SetDisplay
 * keeps the player's tank cards whose mTag is the tank type in mUseHeroItemInfoList and sets the
 * grid count. The grid then calls HandleSetCell to fill each cell and HandleCellClick when a cell
 * is tapped. Both handlers map a row and column to an index into that same list.
 */
using UnityEngine;
using System.Collections.Generic;


public class BattleChangeTankScript : MonoBehaviour {
    public LMGridScript mGrid;
    List<TankItemInfo> mUseHeroItemInfoList = new List<TankItemInfo>();
    /// <summary>
    /// Call this again to refresh the list. The grid handlers are attached here, so cells can only
    /// be filled and clicked after the first call.
    /// </summary>
    public void SetDisplay()
    {
        // Removing each handler before adding it means repeated calls leave one subscription
        // instead of stacking duplicate callbacks.
        mGrid.onSetCell -= HandleSetCell; 
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellClick += HandleCellClick;


        Actor pPlayerActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pPlayerActor != null)
        {
            TankSystem pTankSys = pPlayerActor.GetSubSystem<TankSystem>();
            if (pTankSys != null)
            {
                List<TankItemInfo> infosSort = new List<TankItemInfo>();
                infosSort.AddRange(pTankSys.GetTankItemInfoList(Type_Card.Type_Card_Tank));

                // The list is rebuilt from scratch each time. If the actor or TankSystem is
                // missing, the previous contents and grid count stay as they were.
                mUseHeroItemInfoList.Clear();

                // 去掉关卡加载的英雄
                for (int i = 0; i < infosSort.Count; i++)
                {
                    if (infosSort[i].mTag == Type_Card.Type_Card_Tank)
                        mUseHeroItemInfoList.Add(infosSort[i]);
                }

                mGrid.SetCount(mUseHeroItemInfoList.Count);
            }
        }
    }

    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Row-major index, for example row 2, col 1 with mCacheCol 4 gives 2 * 4 + 1 = 9. It must
        // agree with the count given to SetCount.
        int idx = cell.mRow * mGrid.mCacheCol + cell.mCol;
        WildHeroItemScript item = (WildHeroItemScript)cell;
        if (item != null)
        {
            if (mUseHeroItemInfoList.Count <= 0)
                return;
            item.SetDisPlay(mUseHeroItemInfoList[idx], false, false);
        }
    }

    private void HandleCellClick(int row, int col, GameObject obj)
    {
        // Uses the same mapping as HandleSetCell. Tanks whose mIsGet is false are ignored, so no
        // sound plays and no request is sent.
        int idx = row * mGrid.mCacheCol + col;
        if (!mUseHeroItemInfoList[idx].mIsGet)
            return;

        WildHeroItemScript item = obj.GetComponent<WildHeroItemScript>();
        if (item != null)
        {
            FenbeNex.TankItem _TankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(item.iHeroID);
            var soundStart = _TankItem.mSfxStart;
            // An empty second start sound falls back to the first one. If the chosen sound is
            // empty, the generic select-hero sound plays instead.
            var soundStart2 = _TankItem.mSfxStart2 != string.Empty ? _TankItem.mSfxStart2 : _TankItem.mSfxStart;
            var soundInput = Random.Range(0, 0) < 1 ? soundStart : soundStart2;
            // 播放声
            if (soundInput != string.Empty)
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(soundInput, null);
            else            
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SELECT_HERO, null);
            
            // 发送战斗中切车请求
            LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendChangeTankInBattleRequest(item.iHeroID);
        }
    }

    public void OnBackClick()
    {
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        // Assigning null drops every subscriber on the grid's delegates, not only this script's
        // handlers.
        mGrid.onSetCell = null;
        mGrid.onCellClick = null;
        mGrid = null;
        mUseHeroItemInfoList.Clear();
        mUseHeroItemInfoList = null;
    }
}
