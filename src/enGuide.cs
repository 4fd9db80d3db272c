/// <summary>
/// These values are implicit, 0 upward, so inserting or reordering a member shifts every later
/// value.
/// </summary>
public enum enGuide
{
    GuideBattleOil,         //战斗选择页面
    GuideLevelLine,         //新手引导主线
    GuideTankUpgrade,       //坦克升级
    GuideSecondBattleOil,   //进入第二次战斗
    GuideOpenBox,           //打开第一个宝箱
    GuideSecondLevelLine,   //新手引导主线2
    GuideBattle,            //测试引导
    GuideBattleDefense,     //防御塔
    GuideBattleDefenseUpgrade,  //升级防御塔
    GuideBattleDefenseTower,    //选装防御塔
    GuideBattleCommander,       //指挥官
    GuideBattleCommanderUpgrade,//升级指挥官
    GuideBattleCommanderTower,  //选择指挥官

    /// <summary>
    /// As the last member it equals the count of guide steps, 13; keep it last.
    /// </summary>
    GuideBattleMax
};
