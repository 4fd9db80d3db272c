/*
 * Fills one row of a championship detail list from a ChampionshipDetailUnit. It sets the
 * background by index parity, the head portrait, the sex icon, the name, the team-segment and
 * segment icons with their localized names, and the score. A negative index logs an error and
 * leaves the widgets unchanged, though the data and index are still stored.
 */
using GSProto;
using FenbeNex;
using UnityEngine;

public class ChampionshipDetailItemScript : MonoBehaviour
{
	public UISprite mDb;
	public UITextureInfo mHead;
	public UISprite mSptSex;
	public UILabel  mName;
	public UISprite mRank;
	public UILabel  mRankDes;
	public UISprite mAch;
	public UILabel  mAchDes;
	public UILabel  mPoint;

	ChampionshipDetailUnit mData;
	int mIndex =-1;

	void OnDestroy()
	{
		mDb = null;
		mHead = null;
		mSptSex = null;
		mName = null;
		mRank = null;
		mRankDes = null;
		mAch = null;
		mAchDes = null;
		mPoint = null;
	}

	public void SetDisplay(ChampionshipDetailUnit data, int index)
	{
		mData = data;
		mIndex = index;
		if (mIndex < 0)
		{
			Debug.LogError("Index Error");
			return;
		}
		// display
		if (mIndex % 2 == 0)
		{
			// Even indices (0, 2, 4…) get this background and odd ones the other, so rows
			// alternate. The index is non-negative here, so the remainder is only 0 or 1.
			mDb.spriteName = "diban_6";
		}
		else
		{
			mDb.spriteName = "diban_7";
		}

		mHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(mData.actorBase.iHeadId), true);

		if (mData.actorBase.iSex == 0)
		{
			mSptSex.spriteName = "ico_nan";
		}
		else if (mData.actorBase.iSex == 1)
		{
			mSptSex.spriteName = "ico_nv";
		}
		else
		{
			// A sex value other than 0 or 1 leaves whatever sprite the row already showed.
			Debug.LogWarning("未知类型");
		}

		mName.text = mData.actorBase.strName;

		// The team segment (iTeamSegment) and the segment (iSegment) are looked up in separate
		// managers. Each lookup runs twice: once for the icon and once for the localized name key.
		mRank.spriteName = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(mData.actorBase.iTeamSegment).mSegmentIcon;
		mRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(mData.actorBase.iTeamSegment).mName);

		mAch.spriteName = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(mData.actorBase.iSegment).mSegmentIcon;
		mAchDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(mData.actorBase.iSegment).mName);

		mPoint.text = mData.iScore.ToString();
	}
}
