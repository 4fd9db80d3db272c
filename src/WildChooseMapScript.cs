/*
 * Drives the map-mode panel for two modes, championship and commander, each keyed by a mode id.
 * Open calls SetSuoState, which asks ModeOpenState for each mode and passes the result to the
 * matching TankChooseModeItem. The click handlers ask ModeOpenState again, then either load that
 * mode's map scene or show a warning tip. ModeOpenState writes its result into the shared bIsOpen
 * field and the level it checked into mOpenLevel, which the level-limit tip then reads.
 */
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

/// <summary>
/// 自定义地图选择
/// </summary>
public class WildChooseMapScript : MonoBehaviour
{
    public TankChooseModeItem[] ModeItem;

    public TypeModeState bIsOpen = TypeModeState.TypeModeState_LevelLimit;//tank
    /// <summary>
    /// Used as an id for GetGameEntryByID and, minus one, as an index into the entry list.
    /// </summary>
    public int mCommanderMapModeID = 4; //指挥官的模式都取决于id的属性设置，配置属性对应模式id。
    public int OnChampionshipMapModeID = 3;

    /// <summary>
    /// Open level from the most recent ModeOpenState call.
    /// </summary>
    int mOpenLevel = 1;
    

    public void Open()
    {
        
        SetSuoState();
    }



    /// <summary>
    /// 点击指挥官
    /// </summary>
    public void OnCommanderMap()
    {
        switch (ModeOpenState(mCommanderMapModeID))
        {
            case TypeModeState.TypeModeState_Normal:
                LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eBMD_Commander);
                break;
            case TypeModeState.TypeModeState_LevelLimit:
                // The ModeOpenState call in the switch has just set mOpenLevel, so the tip shows
                // this mode's level.
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel), null, 3, TipsType.Warn);
                break;
            case TypeModeState.TypeModeState_TankLimit:
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD21), LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(mCommanderMapModeID).mOpenNum), null, 3, TipsType.Warn);
                break;
        }

    }

    /// <summary>
    /// 点击锦标赛
    /// </summary>
    public void OnChampionshipMap()
    {
        switch (ModeOpenState(OnChampionshipMapModeID))
        {
            case TypeModeState.TypeModeState_Normal:
                LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eMM_DiyChampionship);
                break;
            case TypeModeState.TypeModeState_LevelLimit:
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel), null, 3, TipsType.Warn);
                break;
            case TypeModeState.TypeModeState_TankLimit:
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23)), null, 3, TipsType.Warn);
                break;
        }

    }


    /// <summary>
    /// Checks in order: the alpha build phase opens every mode, then the owned-tank count, then the
    /// player level. A tank limit wins when both limits fail. If there is no play info, it returns
    /// the previous bIsOpen and leaves mOpenLevel unchanged.
    /// </summary>
    public TypeModeState ModeOpenState(int mModeID)
    {
        List<GameEntryItem> table_tank_starts=new List<FenbeNex.GameEntryItem>();
        table_tank_starts.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        PlayInfoData playInfo = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData();
        if (playInfo == null)
        {
            return bIsOpen;
        }

        // The player level is floored at 1, so a reported 0 counts as 1.
        int CurPlayerLevel = 1;
        if (CurPlayerLevel < playInfo.mPlayerLevel)
        {
            CurPlayerLevel = playInfo.mPlayerLevel;
        }

        if (BuildSystemConfig.BUILD_PHASE == "alpha")
        {
            bIsOpen = TypeModeState.TypeModeState_Normal;
        }
        else if (!TankCountOk(mModeID))
        {
            bIsOpen = TypeModeState.TypeModeState_TankLimit;
        }
        else if (CurPlayerLevel < table_tank_starts[mModeID-1].mOpenLevel)
        {
            bIsOpen = TypeModeState.TypeModeState_LevelLimit;
        }
        else
        {
            bIsOpen = TypeModeState.TypeModeState_Normal;
        }
        mOpenLevel = table_tank_starts[mModeID - 1].mOpenLevel;
        return bIsOpen;
    }


    /// <summary>
    /// Counts tanks with mIsGet set and compares the count to the entry's mOpenNum with &gt;=; for
    /// example, 5 owned against 5 needed passes.
    /// </summary>
    bool TankCountOk(int CurColumnID)
    {
     int tankCount = 0;
     List<TankItemInfo> tanklist = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
     for (int i = 0; i < tanklist.Count; i++)
        {
         var tank = tanklist[i];
         if (tank.mIsGet)
            {
             tankCount++;
            }
        }

    if (tankCount >= LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(CurColumnID).mOpenNum)
        {
            return true;
        }

		return false;
    }


    void SetSuoState()
    {
        // ModeItem slot 0 is the championship entry and slot 1 is the commander entry.
        ModeItem[0].SetDisplay( ModeOpenState(OnChampionshipMapModeID),OnChampionshipMapModeID);
        ModeItem[1].SetDisplay(ModeOpenState(mCommanderMapModeID), mCommanderMapModeID);
    }
    


    public void OnCloseClick()
    {
        WildChooseMapSgl.PopHidden();
    }

    void OnDestroy()
    {
        for (int i = 0; i < ModeItem.Length; i++)
        {
            ModeItem[i] = null;
        }
        ModeItem = null;
    }
}
