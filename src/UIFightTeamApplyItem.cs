/*
 * Draws one join-request row: portrait, sex icon, name, personal and team rank, and time since the
 * last request. Its two buttons send the team owner's decision on that request. SetDisPlay must
 * run before either button is used, because both read the applicant's strUUID from mData. Both
 * buttons also use the team UUID from FightTeamSystem.mPlayerTeamInfo, not from the request
 * itself.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

/// <summary>
/// One join request row. The accept and refuse buttons are hidden when the local player's right in
/// the team is en_Right_Member.
/// </summary>
public class UIFightTeamApplyItem : LMBaseCellScript
{
    public UIHeadPortrait mHeadPortrait;
    public UISprite mSpriteSex;
    public UILabel mLabelName;

    public UISprite mSpriteTeamSegmentIcon;
    public UISprite mSpriteSegmentIcon;
    public UILabel mLabelTeamSegment;
    public UILabel mLabelSegment;

    public UILabel mLabelTime;

    public GameObject mBtnObj;

    private TeamApplyInfo mData;
    private bool mIsSelf = true;

    public void SetDisPlay(TeamApplyInfo data, bool bIsSelf)
    {
        // A null data value changes nothing, so a reused cell keeps its previous contents.
        if (data != null)
        {
            mData = data;
            mIsSelf = bIsSelf;
            //头像
            string strPortrait = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHead);
            mHeadPortrait.SetDisplay(strPortrait);

            // Any value other than Male gets the second icon.
            if (data.iSex == (int)enTypePlayerSex.Male)
            {
                mSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mSpriteSex.spriteName = "ico_nv";
            }

            mLabelName.text = data.strName;

            SegmentItem segItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.iSegment);
            // The rank labels and icons are set only when the lookup finds an item. Otherwise a
            // reused cell keeps its earlier rank.
            if (segItem != null)
            {
                mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segItem.mName);
                string strSegmentIcon = segItem.mSegmentIcon;
                mSpriteSegmentIcon.spriteName = strSegmentIcon;
            }
            TeamSegmentItem teamsegItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.iTeamSegment);
            if (teamsegItem != null)
            {
                // The label joins the team rank name and its description with one space.
                mLabelTeamSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamsegItem.mName)
                    + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamsegItem.mNameDes);
                string strSegmentIcon = teamsegItem.mSegmentIcon;
                mSpriteTeamSegmentIcon.spriteName = strSegmentIcon;
            }

            mLabelTime.text = LMMonoSignleton<GameManager>.GetInstance().GetDscTimeDes(data.iLastApplyTime);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                FightTeamSystem fightTeamsys = actor.GetSubSystem<FightTeamSystem>();
                if (fightTeamsys != null)
                {
                    // The button check runs again on each redraw, so a change in the player's
                    // right takes effect on the next SetDisPlay.
                    if(fightTeamsys.mPlayerTeamInfo.iSelfRight == (int)TeamMemberRight.en_Right_Member)
                    {
                        mBtnObj.SetActive(false);
                    }
                    else
                    {
                        mBtnObj.SetActive(true);
                    }
                }
            }

        }
    }

    public void OnReFusedClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // Sends false to refuse. The list updates only when the apply-list refresh event reaches
        // UIFightTeamApply.
        sys.SendDealWithApplyRequest(sys.mPlayerTeamInfo.strTeamUUID, mData.strUUID, false);
    }

    public void OnAcceptClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // Sends true to accept, with the same team and applicant ids as OnReFusedClick.
        sys.SendDealWithApplyRequest(sys.mPlayerTeamInfo.strTeamUUID, mData.strUUID, true);
    }

    void OnDestroy()
    {
        mHeadPortrait = null;
        mSpriteSex = null;
        mLabelName = null;

        mSpriteTeamSegmentIcon = null;
        mSpriteSegmentIcon = null;
        mLabelTeamSegment = null;
        mLabelSegment = null;

        mLabelTime = null;
        mData = null;

        mBtnObj = null;
        // Calls the base cleanup after this row's references have been dropped.
        base.OnDestroy();
    }
}
