/*
 * Shared enums, callback delegate signatures and one data struct used across the game; nothing
 * here holds state or runs logic. Most enums take implicit int values from their position, so
 * inserting or reordering members shifts every later value. Some enums start at a non-zero or
 * negative value, some give two names to one value, and a few end with a count member, so the
 * explicit assignments below fix the numbers other code can rely on.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;

public enum OPER
{
    OPER_ADD,//欢乐模式"加"
    OPER_PLUS,//欢乐模式"乘"
    OPER_MINUS,
}

public enum State
{
    JoinIn,
    Wait
}

public enum PlayerRankingMode
{
    GradingRankingMode,
    CupRankingMode,
    ActivityMode
}

public enum Type_KillFlag
{
    Type_KillFlag_None,
    Type_KillFlag_FirstBlood,
    Type_KillFlag_Ace,
    Type_KillFlag_ShutDown,
}

public enum Type_Notice
{
    Type_Notice_None,
    Type_Notice_Fight,
    Type_Notice_Common
}

public enum Type_Card
{
    /// <summary>
    /// Type_Card_None is -1, so a zero-initialised Type_Card field reads as Type_Card_Tank, not as
    /// None.
    /// </summary>
    Type_Card_None = -1,
    Type_Card_Tank = 0,
    Type_Card_Skill = 1,
    /// <summary>
    /// TYPE_CARD_HERO is another name for Type_Card_Tank (0), so a switch cannot list both as
    /// separate cases, and ToString on 0 may return either name.
    /// </summary>
    TYPE_CARD_HERO = Type_Card_Tank,
}


public enum SlotState
{
    None,
    Empty,
    Fill,
    Limiting,
    Close
}


public enum Type_CommanderItem
{
    Type_Tank,
    Type_Skill,
    Type_Null
}


public delegate void OnCommonGoldFinish();

/// <summary>
/// The enClickType argument is the enType_NO / enType_YES result defined in eEnum.cs.
/// </summary>
public delegate void OnEventCallBack(enClickType type);
public delegate void OnInputEventCallBack(enClickType type, string strInput);
public delegate void OnFightTeamFlagClick(int iTeamFlagID);
public delegate void OnPlayerInfoHeadPorataitClick(int iPlayerInfoHeadID);
public delegate void ChangeSelectCard(bool isRight, int iCardID);


public delegate void SimulationOpr();

public delegate void RewardsOperaEvent(List<object> rewards);


public enum RuneType
{
    /// <summary>
    /// Values start at 1, so the zero default of a RuneType field matches no member.
    /// </summary>
    RED = 1,
    BLUE = 2,
    GREEN = 3,
    ALL = 4
}

public enum WildChestType
{
    WildChestType_Normal = 0,
    WildChestType_Season
}

/// <summary>
/// As a struct, a default WildChestData has a null awardUnits list, so callers must assign it
/// before adding or reading awards.
/// </summary>
public struct WildChestData
{
    public List<AwardUnit> awardUnits;
    public WildChestType enType;
    public int iShopID;
    public int iSeasonOldValue;
    public int iSeasonNewValue;
}


public enum eBlockStateIndex
{
    eBSI_Normal = 0,
    eBSI_Broken,
    eBSI_Recover,
}

public enum eBlockMoveDir
{
    eBMD_Left = 0,
    eBMD_Right,
    eBMD_Up,
    eBMD_Down,
    eBMD_LeftUp,
    eBMD_LeftDown,
    eBMD_RightUp,
    eBMD_RightDown,
    /// <summary>
    /// eBMD_Num is 8, the count of the eight directions above it, so it can size an array or bound
    /// a loop over directions.
    /// </summary>
    eBMD_Num
}

public enum type_BuildingState
{
    LockIn,
    Lock,
    InBlock,
    InUpgradeList,
    InUpgradingList
}


public enum eMapEditDragState
{
    eMEDS_Start = 0,
    eMEDS_Drag,
    eMEDS_End
}

public enum eTileMapEitorState
{
    eETMES_Edit = 0,
    eETMES_Preview,
    /// <summary>
    /// eETMES_Editor is the same value as eETMES_Edit (0), and eNone is -1, outside the 0-based
    /// edit and preview range.
    /// </summary>
    eETMES_Editor = eETMES_Edit,
    eNone = -1
}

public enum eChangeDiamondType
{
    eTYPY_Time = 0,
    eTYPY_Icon,
    eTYPY_Source
}


public enum PropNumType
{
    FIXED = 1,      //绝对值
    PERCENT = 2      //百分比
}



public enum TypeModeState
{
    TypeModeState_Normal,//可以选择坦克
    TypeModeState_LevelLimit, //系统屏蔽坦克选择界面、过场、弹出升级吧界面
    TypeModeState_TankLimit,//领导者选择界面，选坦克和上场按钮屏蔽，换阵容显示
    TypeModeState_LevelOpen, //等级后第二天开启
}


public enum SlotChangeType
{
    Up,
    Down,
}

public enum Type_CommanderUseTank
{
    Type_CommanderUseTank_1,
    Type_CommanderUseTank_2,
    Type_CommanderUseTank_3
}

public enum TankAnimtionType
{
    TankBodyAnimtionType_Stand, ///// 站立
    TankBodyAnimtionType_Move, /////移动
    TankBodyAnimtionType_Attack, ///// 攻击
    TankBodyAnimtionType_Skill ///// 技能攻击


}
public enum WeaponType
{
    WeaponType_Normal,
    WeaponType_Skill
}
public enum TankGunAniSynType
{
    TankGunAniSynType_Position,//坦克数据位置
    TankGunAniSynType_Rotation,//坦克数据方向
}

public enum eMapMode
{
    eMM_DiyChampionship = 0,
    /// <summary>
    /// All three aliases equal eMM_DiyChampionship (0), so counting resumes after it:
    /// eBMD_Commander is 1 and eMM_Num is 2.
    /// </summary>
    eBMD_Base = eMM_DiyChampionship,
    eBMD_Defense = eMM_DiyChampionship,
    eM_Origin = eMM_DiyChampionship,

    eBMD_Commander,
    eMM_Num
}

public enum TipsType
{
    Good, //成功
    Normal, //一般性提示
    Warn //警告
}

public enum MoveAllStateFlags
{
    /// <summary>
    /// Each corner is one bit, so values combine with bitwise OR and are tested with (value &amp;
    /// flag) != 0.
    /// </summary>
    LeftTop = 0x01,
    RightTop = 0x02,
    LeftBottom = 0x04,
    RightBottom = 0x08,
    /// <summary>
    /// All is 0x0F (15), the four corner bits together.
    /// </summary>
    All = LeftTop | RightTop | LeftBottom | RightBottom,
    None = 0x00
}


public enum JOYSTICK_TYPE
{
	SKILL,
	ATTACK
}

public enum enGameColor
{
    enGameColor_Default = 0,
    enGameColor_1 = 1,
    enGameColor_2 = 2,
    enGameColor_3 = 3,
    enGameColor_4 = 4,
    enGameColor_5 = 5,
    enGameColor_6 = 6,
    enGameColor_7 = 7,
    enGameColor_8 = 8,
    enGameColor_9 = 9,
    enGameColor_10 = 10,
    enGameColor_11 = 11,
    enGameColor_12 = 12,
    enGameColor_13 = 13,
    enGameColor_14 = 14,
    enGameColor_15 = 15,
    enGameColor_16 = 16,
    enGameColor_17 = 17
}

public enum UIPriority
{
    /// <summary>
    /// Top starts at 18 and the rest follow in order: High 19, Default 20, Low 21, Bottom 22.
    /// </summary>
    Top    = 18, 
    High,
    Default,
    Low,
    Bottom
}
