/*
 * Grid cell for one team member. SetDisPlay fills the rank, name, head icon, role name,
 * contribution and cup count from the member record, and lays out the role label according to
 * whether the viewer belongs to that team. The stored record then backs the header toggle between
 * cups and crowns and the member actions: promotion, demotion, kick and detail view. Promotion to
 * captain and kicking go through a yes/no message box whose callback sends the request; the other
 * role changes are sent directly through the player's FightTeamSystem.
 */
using UnityEngine;

public class WildFightTeamPlayerItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureFightTeamIcon;
    
    public UILabel mLabelName;

    public UILabel mLabelMemberNum;

    public UILabel mLabelFightCapNum;

    public GameObject mFightCapIconObj;

    public GameObject mFightScoreIconObj;

    public UILabel mLabelIndex;

    public UILabel mLabelGold;

    public UISprite mSpriteOnLine;

    public GameObject mOperationBtnObj;

    private int mIndex;

    /// <summary>
    /// Holds the record from the last non-null SetDisPlay. The toggle and action handlers read it
    /// directly, so SetDisPlay must have run first.
    /// </summary>
    private GSProto.TeamMember mData;
    public void SetDisPlay(GSProto.TeamMember data, int iIndex, string strFightUUID)
    {
        #region Display Control
        if (data != null)
        {
            Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mActor != null)
            {
                PlayInfoData mPlayData = mActor.GetPlayInfoData();
                // When the viewer's team UUID differs from the shown team, the online dot is
                // hidden and the role label moves left to take its place (x -87.4 instead of
                // -61.6).
                if (mPlayData != null && mPlayData.mFightTeamUUID != strFightUUID)
                {
                    this.mSpriteOnLine.gameObject.SetActive(false);
                    this.mLabelMemberNum.transform.localPosition = new Vector3(-87.4f, -18.1f, 0);
                }
                else
                {
                    this.mSpriteOnLine.gameObject.SetActive(true);
                    this.mLabelMemberNum.transform.localPosition = new Vector3(-61.6f, -18.1f, 0);
                }
            }
            Debug.Log(iIndex + "." + data.strName + "#" + data.iCrownNum + "#" + data.bChestgot);
            #endregion
            this.mData = data;
            mIndex = iIndex;
            // The index is zero-based, so row 0 is shown as "1.".
            this.mLabelIndex.text = ((int)(mIndex + 1)) + ".";
            this.mLabelName.text = data.strName;
            this.mLabelFightCapNum.text = data.iCupNum.ToString();
            // Every fill resets the header to the cup view.
            this.mFightCapIconObj.SetActive(true);
            this.mFightScoreIconObj.SetActive(false);
            this.mTextureFightTeamIcon.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID), true);
            this.mLabelMemberNum.text = LMMonoSignleton<FightTeamFactory>.GetInstance().GetJobNameByType((GSProto.TeamMemberRight)data.iMemberRight);
            this.mLabelGold.text = data.iTotalContribution.ToString();
            // bOnline is an integer flag; only 1 counts as online and gives a white dot, and any
            // other value gives a black dot.
            if (data.bOnline == 1)
            {
                this.mSpriteOnLine.color = new Color(1, 1, 1);
            }
            else
            {
                this.mSpriteOnLine.color = new Color(0, 0, 0);
            }
        }
    }
    //顶部数据显示切换
    public void SetShowProperty(bool bIsShowContribution)
    {
        // True shows cups (iCupNum) with the cup icon; false shows crowns (iCrownNum) with the
        // score icon.
        if (bIsShowContribution)
        {
            this.mLabelFightCapNum.text = mData.iCupNum.ToString();
            this.mFightCapIconObj.SetActive(true);
            this.mFightScoreIconObj.SetActive(false);
        }
        else
        {
            this.mLabelFightCapNum.text = mData.iCrownNum.ToString();
            this.mFightCapIconObj.SetActive(false);
            this.mFightScoreIconObj.SetActive(true);
        }
    }

    public void SetOperationState(bool bShow)
    {
        // With bShow true the button panel toggles, so a second call with true hides it again;
        // false always hides it.
        if (bShow)
        {
            if (this.mOperationBtnObj.activeSelf)
            {
                this.mOperationBtnObj.SetActive(false);
            }
            else
            {
                this.mOperationBtnObj.SetActive(true);
            }
        }
        else
        {
            this.mOperationBtnObj.SetActive(false);
        }
    }

    #region 成员操作
    /// <summary>
    /// 提升职级
    /// </summary>
    public void OnUpPromotionClick()
    {
        // Promoting a vice captain means making them captain, so the code asks for confirmation
        // first and HandleUpPromotionClick sends the captain request.
        if (mData.iMemberRight == (int)GSProto.TeamMemberRight.en_Right_ViceCaptain)
        {
            string strUpperLimit = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_UPPROMOTION);
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
            {
                mContent = string.Format(strUpperLimit, mData.strName),
                mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                mMessageBoxType = enMessageBoxType.enType_YES_NO,
                mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM),
                mShowClose = false,
                mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
            }, HandleUpPromotionClick);
        }
        else
        {
            Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mActor != null)
            {
                PlayInfoData mPlayData = mActor.GetPlayInfoData();
                FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
                if (mFightTeamSys != null && mPlayData != null)
                {
                    // The promotion target depends on the viewer's own role.
                    switch (mPlayData.mFightMemberRight)
                    {
                        case GSProto.TeamMemberRight.en_Right_ViceCaptain:
                            {
                                // A vice captain viewer cannot promote someone who is already an
                                // elder; the tip is shown and nothing is sent.
                                if (mData.iMemberRight == (int)(GSProto.TeamMemberRight.en_Right_Elder))
                                {
                                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_PROMOTION_NO), null, 3, TipsType.Warn);
                                    return;
                                }
                                // For a vice captain viewer the target is always elder, whatever
                                // the member's current role.
                                mFightTeamSys.SendChangeFightTeamRightRequest(GSProto.TeamMemberRight.en_Right_Elder, mData.strUUID, mPlayData.mFightTeamUUID);
                            }
                            break;
                        default:
                            {
                                // Any other viewer moves the member one step up. The code treats a
                                // smaller role value as a higher rank, so for example value 3
                                // becomes 2.
                                mFightTeamSys.SendChangeFightTeamRightRequest((GSProto.TeamMemberRight)(mData.iMemberRight - 1), mData.strUUID, mPlayData.mFightTeamUUID);
                            }
                            break;
                    }

                }
            }
        }
    }
    /// <summary>
    /// 降低职级
    /// </summary>
    public void OnDemotionClick()
    {
        // This code treats en_Right_Element as the lowest role. Any other member moves one step
        // down by adding 1 to the role value, for example 2 becomes 3.
        if (mData.iMemberRight != (int)GSProto.TeamMemberRight.en_Right_Element)
        {
            Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mActor != null)
            {
                PlayInfoData mPlayData = mActor.GetPlayInfoData();
                FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
                if (mFightTeamSys != null && mPlayData != null)
                {
                    mFightTeamSys.SendChangeFightTeamRightRequest((GSProto.TeamMemberRight)(mData.iMemberRight + 1), mData.strUUID, mPlayData.mFightTeamUUID);
                }
            }
        }
        else
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DEMOTION_NO), null, 3, TipsType.Warn);
        }
    }
    /// <summary>
    /// 清除成员
    /// </summary>
    public void OnForceQuitClick()
    {
        // The member name is the single format argument of the localized confirmation text.
        string getText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISKICKONE);
        MessageBoxData boxData = new MessageBoxData();
        boxData.mContent = string.Format(getText, mData.strName);
        boxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        boxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        boxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM);
        boxData.mShowClose = false;
        boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(boxData, HandleForceQuitEvent);
    }
    /// <summary>
    /// 成员详情
    /// </summary>
    public void OnPlayerDetailClick()
    {
        LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.strUUID);//打开战队成员查看
    }
    //强制清除玩家
    private void HandleForceQuitEvent(enClickType type)
    {
        // The box is closed for both answers. Only YES sends the kick request, with the viewer's
        // team UUID and the member UUID.
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mActor != null)
            {
                PlayInfoData mPlayData = mActor.GetPlayInfoData();
                FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
                if (mFightTeamSys != null && mPlayData != null)
                {
                    mFightTeamSys.SendForceQuitFightTeamMemberRequest(mPlayData.mFightTeamUUID, mData.strUUID);
                }
            }
        }
    }
    //提升职级
    private void HandleUpPromotionClick(enClickType type)
    {
        // The box is closed first; a YES asks to make this member captain of the viewer's team.
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mActor != null)
            {
                PlayInfoData mPlayData = mActor.GetPlayInfoData();
                FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
                if (mFightTeamSys != null && mPlayData != null)
                {
                    mFightTeamSys.SendChangeFightTeamRightRequest(GSProto.TeamMemberRight.en_Right_Captain, mData.strUUID, mPlayData.mFightTeamUUID);
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// Returns the record from the last non-null SetDisPlay, or null if none was shown yet.
    /// </summary>
    public GSProto.TeamMember GetTeamMember()
    {
        return mData;
    }

    /// <summary>
    /// Releases the serialized references and then runs the base cleanup; mData is left as it is.
    /// </summary>
    private new void OnDestroy()
    {
        mLabelIndex = null;
        mTextureFightTeamIcon = null;
        mLabelName = null;
        mLabelMemberNum = null;
        mLabelFightCapNum = null;
        mOperationBtnObj = null;
        mLabelGold = null;
        mSpriteOnLine = null;
        mFightCapIconObj = null;
        mFightScoreIconObj = null;
        base.OnDestroy();
    }
}
