/*
 * Holds one row of battle ranking data as plain public fields: kill, capture and death counts,
 * team scores, gold amounts and related values, with no behavior.
 */
using UnityEngine;

using GSProto;

public class RankItem
{
    public int mHandleID;
    public int mRankIndex;
    public string mRankName;
    public int mRankKill;
    public int mRankCaptures;
    public int mDeathCount;
    public int mColorIndex;
    public int mMaxKill;
    public AccountSegment mOrgSegment;
    public int mGameResuleStatus;
    public int mBlueScore;
    public int mRedScore;
    public int mGetGold;
    public int mExternGold;

    public int mIntegral;
    public int mNuts;
}
