using UnityEngine;

/// <summary>
/// Holds per-mode state; a new instance starts with the mode marked LevelLimit, meaning it cannot
/// be opened.
/// </summary>
public class WildModelInfo {
    //是否开启，在那个阶段开启
    public enum TypeModeState
    {
        TypeModeState_Normal = 0,            //直接开启
        TypeModeState_LevelOpen = 1,         //等级后第二天开启
        TypeModeState_LevelLimit = 2,        //开启不了
    }
    //主要变量
    public int iCurColumnID;
    public int iCurModID;
    public int iCurMapID;
    public int iCurDscTime;
    public int iCurGold;
    public int iCurEnergy;
    public int iCurIron;
    public bool bIsFirstWin;
    public int iTankCount;
    /// <summary>
    /// Despite its name, this field holds a TypeModeState rather than a bool.
    /// </summary>
    public TypeModeState bIsOpen = TypeModeState.TypeModeState_LevelLimit;
}
