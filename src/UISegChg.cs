/*
 * Plays the segment change popup. Open records the star count and the change, hides all sections,
 * and then, by game rule, shows either the personal segment's icon, name and stars with the
 * "AchiChg" animation flag, or the team segment's icon and name with "RankChg". Unknown rules
 * return before the close timer is set. A repeating SubTime call lowers CloseLimitSec once a
 * second, so OnClickEvent closes the popup only after three seconds. PutStar reveals and animates
 * the single star that was gained or lost.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class UISegChg : MonoBehaviour 
{
    public UILabel mDes;

    public UISprite mRanking;

    public UISprite mAchieve;

    public UISprite[] mStars;

    public UISprite[] mStarBgs;

    public UIGrid mStarCnr;

    public UILabel mRankingDes;

    public UILabel mAchiDes;

    /// <summary>
    /// The star count after the change, taken from seginfo.iStar.
    /// </summary>
    private int mNowStarCount = 0;

    /// <summary>
    /// The signed change: positive for a rise, negative for a drop; Open rejects zero.
    /// </summary>
    private int mStarChg = 0;

    /// <summary>
    /// Seconds left before a click may close the popup; it is 0 until Open sets it to 3, so a click
    /// before then closes at once.
    /// </summary>
    private int CloseLimitSec = 0;

    void OnDestroy()
    {
        mDes = null;
        mRanking = null;
        mAchieve = null;
        for(int i=0;i<mStars.Length;i++)
        {
            mStars[i] = null;
        }
        mStars = null;
        for (int i = 0; i < mStarBgs.Length; i++)
        {
            mStarBgs[i] = null;
        }
        mStarBgs = null;
        mStarCnr = null;
        mRankingDes = null;
        mAchiDes = null;
    }

    public void Open( RoomGameRule rule, AccountSegment seginfo, int chg)
    {
		mNowStarCount = seginfo.iStar;

        mStarChg = chg;

		mDes.gameObject.SetActive (false);

		mRanking.transform.parent.gameObject.SetActive (false);

		mAchieve.transform.parent.gameObject.SetActive (false);

        // A zero change has nothing to show, so the popup is popped right away.
        if (0 == chg)
        {
            Debug.Log("不应该传入");
            UISegChgSgl.PopHidden();
            return;
        }
        switch (rule)
        {
            case RoomGameRule.enRoomGameRule_Misc:
            case RoomGameRule.enRoomGameRule_OnePKOne:
            case RoomGameRule.enRoomGameRule_Survive:
            case RoomGameRule.enRoomGameRule_StarFight:
                {
                    SegmentItem si = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(seginfo.iSegment);

                    mDes.gameObject.SetActive(true);

	                if (chg > 0)
	                {
                        mDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_ACHIUP);
	                }
				    else if (chg < 0)
	                {
                        mDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_ACHIDOWN);
	                }

	                mAchieve.transform.parent.gameObject.SetActive (true);

	                mAchieve.spriteName = si.mSegmentIcon;

                    mAchiDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(si.mName);

	                // The star row appears only when the segment has stars; with mMaxStar 0 the
	                // animation flag is not set either.
	                if (si.mMaxStar > 0)
	                {
                        // Centres the star row: with mMaxStar 5 and cellWidth 40, x is -(4)*20 =
                        // -80, so the five cells span -80 to 80.
                        mStarCnr.transform.localPosition = new Vector3(-(si.mMaxStar - 1) * (mStarCnr.cellWidth / 2), mStarCnr.transform.localPosition.y, 0);

	                    for (int ii=0;ii<mStarBgs.Length;ii++)
	                    {
	                        mStarBgs[ii].gameObject.SetActive(false);
	                    }
	                    // Assumes mStarBgs has at least mMaxStar entries.
	                    for (int ii=0;ii<si.mMaxStar;ii++)
	                    {
	                        mStarBgs[ii].gameObject.SetActive(true);
	                    }

	                    // Shows the stars held before the change. iStar 3 after a gain of 1 shows
	                    // 2, leaving PutStar to add the third; iStar 2 after a loss of 1 shows 3.
	                    for (int i = 0; i < seginfo.iStar - chg; i++)
	                    {
		                    // Stars beyond the length of mStars are logged instead of indexed.
		                    if (i < mStars.Length)
		                    {
			                    mStars[i].gameObject.SetActive(true);
		                    }
		                    else
		                    {
			                    Debug.LogError(seginfo.iStar + " 超出范围");
		                    }
	                    }
	                    gameObject.GetComponent<Animator>().SetBool("AchiChg", true);
	                }					
                }
                break;
            case RoomGameRule.enRoomGameRule_Team:
            case RoomGameRule.enRoomGameRule_Championship:
            case RoomGameRule.enRoomGameRule_Defense:
            case RoomGameRule.enRoomGameRule_BossFight:
            case RoomGameRule.enRoomGameRule_Soccer:
            case RoomGameRule.enRoomGameRule_DIYChampionship:
            case RoomGameRule.enRoomGameRule_Commander:
                {
                    mDes.gameObject.SetActive(true);

                    if (chg > 0)
                    {
                        mDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_RANKUP);
                    }
                    else if (chg < 0)
                    {
                        mDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_RANKDOWN);
                    }

                    mRanking.transform.parent.gameObject.SetActive(true);

                    mRanking.spriteName = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(seginfo.iTeamSegment).mSegmentIcon;

                    // The segment name and its description text are joined with no separator.
                    mRankingDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(seginfo.iTeamSegment).mName) + LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(seginfo.iTeamSegment).mNameDes);

					gameObject.GetComponent<Animator>().SetBool("RankChg", true);
				}
				break;
			default:
			{
				Debug.Log("未知类型");
				// Returns before CloseLimitSec is set, so it keeps its earlier value.
				return;
			}
		}

	    CloseLimitSec = 3;
        // Starts at once and repeats every second; values below zero still allow closing, since
        // OnClickEvent checks for zero or less.
        InvokeRepeating("SubTime", 0, 1);
    }

    private void SubTime()
    {
        CloseLimitSec--;
    }

    public void OnClickEvent()
    {
        if(CloseLimitSec <= 0)
            UISegChgSgl.PopHidden();
    }

    public void PutStar()
    {
        // The count must be between 0 and mStars.Length.
        if (mNowStarCount < 0)
        {
            Debug.LogError("wrong mStarCount:" + mNowStarCount);
            return;
        }
        if (mNowStarCount > mStars.Length)
        {
            Debug.LogError("wrong mStarCount > mStars.Length   mStarCount " + mNowStarCount + "     mStars.Length " + mStars.Length);
            return;
        }
        // On a gain the new star is at index count-1, so iStar 3 animates mStars[2] with "up". On
        // a loss the lost star is at index count, so iStar 2 animates mStars[2] with "down". A
        // gain that ends at 0 stars, or a loss from a full row, does nothing.
        if (mStarChg > 0 && mNowStarCount - 1 >= 0)
        {
            mStars[mNowStarCount - 1].gameObject.SetActive(true);
            mStars[mNowStarCount - 1].GetComponent<Animator>().enabled = true;
            mStars[mNowStarCount - 1].GetComponent<Animator>().SetBool("up", true);
        }
        else if (mStarChg < 0 && mNowStarCount < mStars.Length)
        {
            mStars[mNowStarCount].gameObject.SetActive(true);
            mStars[mNowStarCount].GetComponent<Animator>().enabled = true;
            mStars[mNowStarCount].GetComponent<Animator>().SetBool("down", true);
        }
    }
}
