/*
 * Plain data holder for one player's profile and battle statistics, with no behaviour of its own.
 */
using System.Collections.Generic;
public class WildActorInfo
{
    public string strUUID;
    public int iHeadID;
    public string strActorName;         //角色名字
    public string strTeamName;         //鱼片名字
    public int iCubNum;                   //战鱼数量
    public int iRight;                 //权限
    public int iActorLevel;             //角色战斗等级
    public int iSuccessCount;           //对战胜利场数
    public int iMaxCubCount;            //拥有的最大战鱼数量
    public int iBattleCount;            //对局数
    public int iChijiCount;             //吃鸡数量
    public int iMVPCount;               //MVP总场次
    public int iUPHeroCount;            //推进英雄总场次
    /// <summary>
    /// Despite its i prefix, iKDA holds a float.
    /// </summary>
    public float iKDA;                     //KDA缩写
    public int iExp;                   
    public int iSeasonPoints;           //赛季积分
    public bool bFollow;
    public bool bLocal;
    public string strCountry;
    /// <summary>
    /// Both lists start empty, so a new instance never has them null unless a caller replaces them.
    /// </summary>
    public List<TankItemInfo> mHeroList = new List<TankItemInfo>();
    public List<string> mFlagList = new List<string>();
}
