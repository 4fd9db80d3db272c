/*
 * Holds one player's profile, currencies, ranking and social counters as public fields, read and
 * changed in place by Actor's getters and property events. Two team fields sit behind plain
 * pass-through properties. GetSequenceChest picks a chest from the chest list. Most fields start
 * at zero or null; mSex starts true and mState offline.
 */
using System.Collections.Generic;
using GSProto;

public class PlayInfoData
{
	public int mPortraitID = 0;//头像id
	public int mAge=0;//年龄
	/// <summary>
	/// Actor's modify and refresh events keep this field, mGold and mCocoaBeans in step; the other
	/// counters change only through direct writes.
	/// </summary>
	public int mDiamond=0;//钻石
	public int mGold=0;//金币
	public int mCocoaBeans=0;//可可豆
	public string mName=null;//角色名
	private string fightTeam;//参战老兵ID
	private string fightTeamUUID;//参战老兵UUID
	public string mSignature = null;//个性签名
	public int mSegmentID = 0;//最高的个人赛段位
	public int mMaxSegmentID = 0;
	public int mSegmentStars = 0; //个人赛的星星数量
	public int mTeamSegmentID = 0;//最高的团队赛段位
	public int mMaxTeamSegmentID = 0; //玩家最高的团队赛段位
	public int mTeamSegmentStars = 0; //团队赛的星星数量
	public int mMVPNum = 0; //比赛中拿到part1中mvp的次数，没有单独的显示
	public int mCapNum = 0; //比赛中拿到part1中mvp的次数，没有单独的显示
	public int mKillNum = 0; //个人赛的击杀率
	public int mDeadNum = 0; //个人赛的被击毁
	public float mSurvival = 0; //个人赛的生存比率=所有比赛中没被击毁的次数/总局数
	public int mFocusNum=0;//关注数量
	public int mFanNum=0;//粉丝数量
	public int mTeamGoodNum=0;//全队点赞数量
	public int mGoodNum=0;//个人点赞数目
	public int mPlayerLevel = 0; //玩家等级
	public int mCurPlayerExp = 0; //玩家经验
	public RoomGameRule mModel;
	public bool mSex = true;
	public bool mIsFocus = false;
	public TeamMemberRight mFightMemberRight = TeamMemberRight.en_Right_Member;
	public string mUUID = null;
	public enTypePlayerState mState = enTypePlayerState.enTypePlayerState_OffLine;
	public int mLastOnLineDsc = 0;//玩家离上次在线时间(单位分钟)
	public List<ChestItem> mChestList = new List<ChestItem> ();//我的宝箱
	public int mUpSkillPotionNum = 0;//技能升级丹药
	public int mPieces = 0;//点装碎片
	public int mFreeChestTime = 0;//免费宝箱倒计时
	public int mDoublerGoldMax = 0;//金币翻倍
	public int mDoublerGoldTotal = 0;//金币翻倍
	public int mSeasonFinishLeftTime = 0;//赛季结束倒计时
	public int mSeasonPoints = 0;//结算积分
	public string mInvitationCode;
	public List<InvitationInfo> mInvitationList = new List<InvitationInfo>();
	public int mOpenChestCount;
	/// <summary>
	/// Starts true, unlike the other flags here.
	/// </summary>
	public bool bIsGetNewPlayerGiftBag = true;
	/// <summary>
	/// Actor's property handlers never touch this field or mSource; Actor only reads them through
	/// GetIron and GetSource.
	/// </summary>
	public int mIron = 0; //铁
	public int mSource = 0;//能源
	public int mOwnGetCount = 0;
	public int mMedalCount = 0;
	public NumbericalRankRecord mRankRecord = new NumbericalRankRecord();
	public int mGuideStep = 0;

    /// <summary>
    /// Pass-through with no check or notification on set.
    /// </summary>
    public string mFightTeam
    {
        get
        {
            return fightTeam;
        }
        set
        {
            fightTeam = value;

        }
    }

    public string mFightTeamUUID
    {
         get
        {
            return fightTeamUUID;
        }
         set
        {
            fightTeamUUID = value;
        }
    }
	
	/// <summary>
	/// Returns the earliest chest whose iType is 1. When none exists it returns a new default
	/// ChestItem instead of null, so a null check cannot detect absence.
	/// </summary>
	public ChestItem GetSequenceChest()
	{	
        ChestItem item = new ChestItem();
		for (int i=0; i<mChestList.Count; i++)
		{
            if (mChestList[i].iType == 1)
			{
                item = mChestList[i];
				break ;
			}
		}
		return item;
	}
}
