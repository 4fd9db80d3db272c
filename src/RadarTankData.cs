using UnityEngine;


/// <summary>
/// Minimap entry for a single tank or scene object.
/// </summary>
public class RadarTankData
{
    public int mHandleID;               //唯一id handle
    public int mColorID;                //血条颜色表示
    public Transform mTrans;            //距离目标的位置
    public float mDistance;             //距离自己坦克的距离
    public float mRadarRadius;          //当前雷达半径
    public bool mIsOutRadar;            //是否超出半径
    public bool mVS = false;                   //是否当前玩家
    public GSProto.RoomSide mSide;      //红蓝方
    public bool mStandPos;              //是否站位点
    public int mRankIndex;              //英雄所在排行榜次序
    public bool mSceneEntity;           //是否是场景的物件
    public int mNPCType;                //NPC种类

    public Vector3 mNormalizeV = Vector3.zero;        //相对坐标
    /// <summary>
    /// Default minimap radius of 50.
    /// </summary>
    public float mMiniRadius = 50;      //雷达小地图半径
    /// <summary>
    /// -1 means no stand point has been hit.
    /// </summary>
    public int mStandPosFlag = -1;        //击中站位点标记

}
