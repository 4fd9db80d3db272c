/*
 * Provides two comparers for sorting RankItem lists and a plain record describing one kill notice.
 * Both comparers place null items before non-null ones. The kill comparer picks its sort key from
 * the fight rule stored on the LoginManager singleton, so the resulting order depends on that
 * global state at the moment of sorting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GSProto;

public class CompareRankItemByKill : IComparer<RankItem> 
{
	public int Compare(RankItem a, RankItem b)
	{
		if (a == null)
		{
			if (b == null)
			{
				return 0;
			}
			return -1;
		}
		if (b == null)
		{
			return 1;
		}

		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
		    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
		    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
		    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
			)
		{
			// Orders by kills minus deaths, highest first: a has 5 kills and 2 deaths (3), b has 4
			// kills and 0 deaths (4), so 4 - 3 = 1 and b sorts first.
			return (b.mRankKill - b.mDeathCount) - (a.mRankKill - a.mDeathCount);
		}
		else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
		{
			// Star fight ranks by raw kill count only, highest first.
			return b.mRankKill - a.mRankKill;
		}

		// Every other rule ranks by mIntegral, highest first.
		return b.mIntegral - a.mIntegral;
	}
}

public class CompareRankItemByHandleID : IComparer<RankItem>
{
    public int Compare(RankItem a, RankItem b)
    {
        if (a == null)
        {
            if (b == null)
            {
                return 0;
            }
            return -1;
        }
        if (b == null)
        {
            return 1;
        }
        // Ascending by handle ID, so 3 sorts before 7.
        return a.mHandleID - b.mHandleID;
    }
}

public class DeathTips
{
	public int mKillerID;
	public int mBeKillerID;
	public int mKillCount;
	public bool mDeath = true;
	public Type_KillFlag mKillFlag;
	public Type_Notice mNotice;
	public int mHandleID;
	public int mFortressID;
    public int mSide;
}
