/*
 * Holds the current mode, map, resources, first-win flag and tank count, with the open state
 * defaulting to LevelLimit.
 */
using UnityEngine;

public class WildModelInfo {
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
    public TypeModeState bIsOpen = TypeModeState.TypeModeState_LevelLimit;
}
