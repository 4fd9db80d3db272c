/*
 * Fills one row of a team member list from a GSProto.TeamMember: portrait, sex icon, name,
 * personal and team segment, job title, contribution, online state, and an operation button that
 * depends on the viewer's rights. The row index given to SetDisPlay also chooses alternating
 * background sprites, which SetSelect restores on deselection, so SetDisPlay should run first. The
 * stored member data is what OnOrderClick hands to the order dialog.
 */
using System;
using UnityEngine;

public class UIFightTeamMemberItem : LMBaseCellScript
{

    public UIHeadPortrait mHeadPortrait;
    public UISprite mSpriteSex;
    public UILabel mLabelName;

    public UISprite mSpriteTeamSegmentIcon;
    public UISprite mSpriteSegmentIcon;

    public UILabel mLabelTeamSegment;
    public UILabel mLabelSegment;

    public GameObject mCommandObj;
    public UILabel mLabelJob;
    public UILabel mLabelContribution;
    public UILabel mLabelState;
    public GameObject mOperationObj;
    public UISprite mSpriteBg;

    private GSProto.TeamMember mData;
    private int mIndex;

    private bool mIsSelf = true;


    /// <summary>
    /// A null member does nothing, leaving whatever the row showed before.
    /// </summary>
    public void SetDisPlay(GSProto.TeamMember data, bool bIsSelf, int iIndex)
    {
        if (data != null)
        {
            mIndex = iIndex;
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
            }
            // The team system is needed later, for the viewer's own right, when deciding whether
            // to show the operation button.
            FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
            if (fightTeamSys == null)
            {
                Debug.Log("fightTeamSys is null");
            }
            mData = data;
            mIsSelf = bIsSelf;
            string headIcon = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID);
            mHeadPortrait.SetDisplay(headIcon);

            // Sex value 0 picks one icon; any other value picks the other.
            if (data.iSex == 0)
            {
                mSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mSpriteSex.spriteName = "ico_nv";
            }

            mLabelName.text = data.strName;

            FenbeNex.SegmentItem segmentItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.iSegment);
            // When a segment lookup returns null, that label and icon keep their previous content.
            if (segmentItem != null)
            {
                mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem.mName);
                string icon = segmentItem.mSegmentIcon;
                mSpriteSegmentIcon.spriteName = icon;
            }

            FenbeNex.TeamSegmentItem teamsegmentItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.iTeamSegment);
            if (teamsegmentItem != null)
            {
                // The team segment label is the localized name, a space, then the localized
                // description.
                mLabelTeamSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamsegmentItem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamsegmentItem.mNameDes);
                string icon_1 = teamsegmentItem.mSegmentIcon;
                mSpriteTeamSegmentIcon.spriteName = icon_1;
            }

            mCommandObj.SetActive(data.bDirector);

            string des = LMMonoSignleton<FightTeamFactory>.GetInstance().GetJobNameByType((GSProto.TeamMemberRight)data.iMemberRight);
            // For state 3, iOnLineTime seconds are shown in the largest nonzero unit. Examples:
            // 90061 s shows days = 1, 7200 s shows hours = 2, and 59 s shows minutes = 0.
            if (data.bOnline == 3)
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, data.iOnLineTime);

                if (timeSpan.Days > 0)
                {
                    mLabelState.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_DAYS), timeSpan.Days);
                }
                else if (timeSpan.Hours > 0)
                {
                    mLabelState.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_HOURS), timeSpan.Hours);
                }
                else
                {
                    mLabelState.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_MINUTES), timeSpan.Minutes);
                }
            }
            else if (data.bOnline == 1 || data.bOnline == 2)
            {
                mLabelState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_ONLINE);
            }

            mLabelJob.text = des;
            // Shown as "week/total", for example "120/3400".
            mLabelContribution.text = data.iWeekContribution + "/" + data.iTotalContribution;

            // Hidden by default. When bIsSelf is set, a captain viewer always sees the button, and
            // a vice captain sees it only for members whose iMemberRight is 4.
            mOperationObj.SetActive(false);
            if (mIsSelf)
            {
                GSProto.TeamMemberRight rightType = (GSProto.TeamMemberRight)fightTeamSys.mPlayerTeamInfo.iSelfRight;
                if (rightType == GSProto.TeamMemberRight.en_Right_Captain)
                {
                    mOperationObj.SetActive(true);
                }
                else if (rightType == GSProto.TeamMemberRight.en_Right_ViceCaptain)
                {
                    if (mData.iMemberRight == 4)
                    {
                        mOperationObj.SetActive(true);
                    }
                }
            }


            // Even indices get one background and odd indices the other, striping the list.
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
    /// Deselecting recomputes the stripe from mIndex, which SetDisPlay stored.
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

    public void OnOrderClick()
    {
        // Passes the member data stored by SetDisPlay and this row's GameObject.
        LMMonoSignleton<FightTeamOrderSgl>.GetInstance().Open(mData, gameObject);
    }


    private void OnDestroy()
    {
        mData = null;
        mHeadPortrait = null;
        mSpriteSex = null;
        mLabelName = null;
        mSpriteTeamSegmentIcon = null;
        mSpriteSegmentIcon = null;
        mLabelTeamSegment = null;
        mLabelSegment = null;
        mCommandObj = null;
        mLabelJob = null;
        mLabelContribution = null;
        mLabelState = null;
        mOperationObj = null;
        mSpriteBg = null;

        // Runs after the fields are cleared so the base cell script can do its own cleanup.
        base.OnDestroy();
    }

}
