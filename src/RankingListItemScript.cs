/*
 * Fills one row of the ranking list from a RankPlayerInfo entry. RankingListScript calls
 * SetDisPlay with the current tab, the row's zero-based index and its entry, and calls SetSelect
 * when the row is pressed or released. SetDisPlay first writes the rank badge, name, sex and head
 * portrait. It then hides every tab-specific group and shows only the ones for the given tab,
 * reading iRankData as a segment key, a popularity count or a team value depending on that tab.
 * The index it stores is shared with SetSelect, so a released row goes back to the striped
 * background that matches its parity.
 */
using GSProto;
using FenbeNex;
using UnityEngine;

public class RankingListItemScript : LMBaseCellScript
{
    public GameObject mSegmentRankingObj;
    public GameObject mTeamSegmentRankingObj;
    public GameObject mSentimentRankingObj;
    public UISprite mSpriteBg;
    public UISprite mSpriteRankingIcon;
    public UILabel mLabelRankingNum;
    public UIHeadPortrait mHeadPortrait;
    public UISprite mSpriteSex;
    public UILabel mLabelName;
    public UISprite mSpriteSegmentIcon;
    public UISprite mSpriteTeamSegmentIcon;
    public UILabel mLabelSegment;
    public UILabel mLabelTeamSegmet;
    public UILabel mLabelSentimentNum;
    public UILabel mLabelCapNum;
    public UITextureInfo mFightTeamFlag;
    public UILabel mLabelFightTeamName;
    public UILabel mLabelFightTeamMember;
    public UILabel mLabelCup;
    public GameObject mPlayerObj;
    public GameObject mFightTeamObj;
    public GameObject mFightTeamMember;
    public GameObject mCup;
    public GameObject mXuanZhang;
    /// <summary>
    /// Zero-based row index from the last SetDisPlay call; SetSelect reads its parity to restore
    /// the striped background.
    /// </summary>
    private int mIndex;

    /// <summary>
    /// Tab this row was last drawn for; the NULL starting value matches none of the branches in
    /// SetDisPlay.
    /// </summary>
    private enRankingTab mEnType = enRankingTab.enRankingTab_NULL;
    public void SetDisPlay(enRankingTab enType, int iIndex, RankPlayerInfo data)
    {
        // A null entry leaves every widget of the cell as it was.
        if (data != null)
        {
            mEnType = enType;
            SetRankIcon(iIndex);//设置排名奖状
            SetPlayerInfo(data);
            mIndex  = iIndex;
            // All optional groups are switched off before the tab branch runs, because the same
            // cell can be refilled for a different tab; otherwise groups from the previous tab
            // would stay visible next to the new ones.
            mPlayerObj.SetActive(false);
            mFightTeamObj.SetActive(false);
            mSegmentRankingObj.SetActive(false);
            mTeamSegmentRankingObj.SetActive(false);
            mSentimentRankingObj.SetActive(false);
            mFightTeamMember.SetActive(false);
            mCup.SetActive(false);
            mXuanZhang.SetActive(false);
            // The cup label is written for every tab, even on tabs where its group stays hidden.
            mLabelCapNum.text = data.iCupNum + string.Empty;//设置奖杯
            if (mEnType == enRankingTab.enRankingTab_Segment)//个人段位
            {
                // On this tab iRankData is the segment key; if no item is found, the label and
                // icon keep their previous text and sprite while the group is still shown.
                SegmentItem segment = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.iRankData);
                if (segment != null)
                {
                    mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segment.mName);//设置段位
                    string iconName = segment.mSegmentIcon;
                    mSpriteSegmentIcon.spriteName = iconName;
                }
                mSegmentRankingObj.SetActive(true);
                mPlayerObj.SetActive(true);
                mXuanZhang.SetActive(true);
            }
            else if (mEnType == enRankingTab.enRankingTab_TeamSegment)//战队段位排行榜
            {
                TeamSegmentItem segment = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.iRankData);
                if (segment != null)
                {
                    // The text is the localized team segment name and its localized description,
                    // joined by one space.
                    mLabelTeamSegmet.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segment.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segment.mNameDes);//设置段位
                    string iconName = segment.mSegmentIcon;
                    mSpriteTeamSegmentIcon.spriteName = iconName;
                }
                mTeamSegmentRankingObj.SetActive(true);
                mPlayerObj.SetActive(true);
                mXuanZhang.SetActive(true);
            }
            else if (mEnType == enRankingTab.enRankingTab_Sentiment)//人气排行榜
            {
                // On this tab iRankData is the popularity count, shown as a plain number.
                mLabelSentimentNum.text = data.iRankData + string.Empty;//设置人气
                mPlayerObj.SetActive(true);
                mXuanZhang.SetActive(true);
                mSentimentRankingObj.SetActive(true);
            }
            else if (mEnType == enRankingTab.enRankingTab_FightTeam)//战队排行榜
            {
                // The flag is looked up by iTeamFlagID; an unknown id leaves the previous flag
                // texture in place.
                FenbeNex.TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(data.iTeamFlagID);
                if (teamFlagItem != null)
                {
                    mFightTeamFlag.SetDisplay(teamFlagItem.mIcon);//设置队徽
                }
                mLabelFightTeamName.text = data.sTeamName;//设置战队名
                mLabelFightTeamMember.text = data.iNowMemberNum + "/" + data.iMaxMemberNum;//设置人数
                // For teams iRankData goes into the team group's cup label rather than
                // mLabelCapNum.
                mLabelCup.text = data.iRankData.ToString();
                mFightTeamObj.SetActive(true);
                mFightTeamMember.SetActive(true);
                mCup.SetActive(true);
            }
            // Even indices get diban_6 and odd ones diban_7, so index 4 gets diban_6 and index 5
            // gets diban_7; SetSelect applies the same rule.
            if (mIndex % 2 == 0)
            {
                mSpriteBg.spriteName = "diban_6";
            }
            else
            {
                mSpriteBg.spriteName = "diban_7";
            }
        }
    }
    /// <summary>
    /// A pressed row shows diban_8; a released row gets its stripe back from mIndex, so SetDisPlay
    /// must have run first for the parity to be right.
    /// </summary>
    public void SetSelect(bool isSelected)
    {
        if (isSelected)
        {
            mSpriteBg.spriteName = "diban_8";
        }
        else
        {
            if (mIndex % 2 == 0)
            {
                mSpriteBg.spriteName = "diban_6";
            }
            else
            {
                mSpriteBg.spriteName = "diban_7";
            }
        }
    }
    private void SetPlayerInfo(RankPlayerInfo data)
    {
        if (data != null)
        {
            mHeadPortrait.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID));
            // Sex 0 shows ico_nan; any other value shows ico_nv.
            if (data.iSex == 0)
            {
                mSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mSpriteSex.spriteName = "ico_nv";
            }
            mLabelName.text = data.strName;
        }
    }
    private void SetRankIcon(int iIndex)
    {
        // The displayed rank is one-based: index 0 shows 1 and index 9 shows 10.
        mLabelRankingNum.text = (iIndex + 1) + string.Empty;
        switch(iIndex)
        {
            // The first three indices each get their own badge sprite, a white label with the same
            // outline colour, and a visible badge.
            case 0:
                mSpriteRankingIcon.spriteName = "ico_no1";
                mLabelRankingNum.color = new Color(1f, 1f, 1f);
                mLabelRankingNum.effectColor = new Color(176f/255f, 75f/255f, 0f);
                mSpriteRankingIcon.gameObject.SetActive(true);
                break;
            case 1:
                mSpriteRankingIcon.spriteName = "ico_no2";
                mLabelRankingNum.color = new Color(1f, 1f, 1f);
                mLabelRankingNum.effectColor = new Color(176f / 255f, 75f/255f, 0f);
                mSpriteRankingIcon.gameObject.SetActive(true);
                break;
            case 2:
                mSpriteRankingIcon.spriteName = "ico_no3";
                mLabelRankingNum.color = new Color(1f, 1f, 1f);
                mLabelRankingNum.effectColor = new Color(176f / 255f, 75f/255f, 0f);
                mSpriteRankingIcon.gameObject.SetActive(true);
                break;
            // From the fourth place on, the badge is hidden and the label takes the shared palette
            // colour with no text effect; its local y is set to 0 while x and z are kept.
            default:
                mLabelRankingNum.color = LMMonoSignleton<GameTool>.GetInstance().GetColor(enGameColor.enGameColor_10);
                mLabelRankingNum.effectStyle = UILabel.Effect.None;
                mLabelRankingNum.transform.localPosition = new Vector3(mLabelRankingNum.transform.localPosition.x, 0f, mLabelRankingNum.transform.localPosition.z);
                mSpriteRankingIcon.gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Clears the inspector references, then hands over to the base cell's OnDestroy.
    /// </summary>
    void OnDestroy()
    {
        mSegmentRankingObj = null;
        mTeamSegmentRankingObj = null;
        mSentimentRankingObj = null;
        mSpriteBg = null;
        mSpriteRankingIcon = null;
        mLabelRankingNum = null;
        mHeadPortrait = null;
        mSpriteSex = null;
        mLabelName = null;
        mSpriteSegmentIcon = null;
        mSpriteTeamSegmentIcon = null;
        mLabelSegment = null;
        mLabelTeamSegmet = null;
        mLabelSentimentNum = null;
        mLabelCapNum = null;
        mPlayerObj = null;
        mFightTeamObj = null;
        mFightTeamMember = null;
        mCup = null;
        mXuanZhang = null;
        mFightTeamFlag = null;
        mLabelFightTeamName = null;
        mLabelFightTeamMember = null;
        mLabelCup = null;
        base.OnDestroy();
    }
}
