/*
 * Shows the actions the local player may take on one team member, and sends the chosen change once
 * it is confirmed. Open hides all four action groups, then activates at most one of them based on
 * the player's own right and the member's iMemberRight. Each action method fills a MessageBoxData
 * with the member's profile and a localized prompt, records the pending action in mOrderRight and
 * opens the message box. HandleRightChangeEvent closes the box, sends the request matching
 * mOrderRight if the player confirmed, and closes this panel either way.
 */
using UnityEngine;
using GSProto;

public class FightTeamOrder : MonoBehaviour
{
    public GameObject mOrder1;
    public GameObject mOrder2;
    public GameObject mOrder3;
    public GameObject mOrder4;
    public UILabel mLabelOrder1;
    public UILabel mLabelOrder2;
    public UILabel mLabelOrder3;

    /// <summary>
    /// Member passed to Open. Every action method and the confirmation callback read it, so Open
    /// must have run with non-null data before any of them is used.
    /// </summary>
    TeamMember mData;
    TeamMemberRight mMyRight = TeamMemberRight.en_Right_Member;
    /// <summary>
    /// Pending action, set just before each message box opens and read by HandleRightChangeEvent.
    /// The value set by the most recent action method decides which request is sent.
    /// </summary>
    enTypeFightTeamRightOrder mOrderRight = 
        enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Member;
	public void Open(TeamMember data)
    {
        // A null member leaves the previous groups, labels and mData unchanged.
        if(data != null)
        {
            mOrder1.SetActive(false);
            mOrder2.SetActive(false);
            mOrder3.SetActive(false);
            mOrder4.SetActive(false);
            mData = data;
            Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (mainActor == null)
            {
                Debug.Log("actor is null");
            }

            FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
            if (fightTeamSys == null)
            {
                Debug.Log("fightTeamSys is null");
            }
            // The player's own right comes from the team info cached in FightTeamSystem, not from
            // the member being shown.
            mMyRight = (TeamMemberRight)fightTeamSys.mPlayerTeamInfo.iSelfRight;
            if (mMyRight == TeamMemberRight.en_Right_Captain)
            {
                
                // For a captain, member rights 1, 2 and 4 select mOrder1, mOrder2 and mOrder3
                // respectively, and any other value shows no group. The group's label reflects
                // bDirector: for example, a member with right 4 who is a director shows mOrder3
                // with the dismiss text.
                if(mData.iMemberRight == 1)
                {
                    mOrder1.SetActive(true);
                    if (data.bDirector)
                    {
                        mLabelOrder1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_NOAPPOINTCOMMAND);
                    }
                    else
                    {
                        mLabelOrder1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_APPOINTCOMMAND);
                    }
                    
                }

                

                if (mData.iMemberRight == 2)
                {
                    mOrder2.SetActive(true);
                    if (data.bDirector)
                    {
                        mLabelOrder2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_NOAPPOINTCOMMAND);
                    }
                    else
                    {
                        mLabelOrder2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_APPOINTCOMMAND);
                    }
                }

                if (mData.iMemberRight == 4)
                {
                    mOrder3.SetActive(true);
                    if (data.bDirector)
                    {
                        mLabelOrder3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_NOAPPOINTCOMMAND);
                    }
                    else
                    {
                        mLabelOrder3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_ORDER_APPOINTCOMMAND);
                    }
                }
            }
            else if (mMyRight == TeamMemberRight.en_Right_ViceCaptain)
            {
                if (mData.iMemberRight == 4)
                {
                    mOrder4.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// The commander button toggles: a current director is offered dismissal and anyone else is
    /// offered appointment, matching the label Open chose.
    /// </summary>
    public void OnCommandClick()
    {
        if (mData.bDirector)
        {
            OnOrderNoAppointedCommand();
        }
        else
        {
            OnOrderAppointedCommand();
        }
    }
    public void OnOrderAppointedCommand()//任命指挥官
    {
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainActor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
        }
        // Appointment is offered only while the team's director count is below its maximum. For
        // example, with 2 of 3 directors the box opens; with 3 of 3 a warning tip shows instead
        // and mOrderRight is left unchanged.
        if (fightTeamSys.mPlayerTeamInfo.iDirectorCount < fightTeamSys.mPlayerTeamInfo.iDirectorMaxCount)
        {

            MessageBoxData tmpdata = new MessageBoxData();
            tmpdata.mDanID = mData.iTeamSegment;
            // An iSex of 0 maps to mIsMan true; any other value maps to false.
            if (mData.iSex == 0)
            {
                tmpdata.mIsMan = true;
            }
            else
            {
                tmpdata.mIsMan = false;
            }
            tmpdata.mPlayerName = mData.strName;
            tmpdata.mRank = mData.iSegment;
            tmpdata.mHeadID = mData.iHeadID;
            tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES3);
            tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
            tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
            mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Command;
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);
        }
        else
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_COMMANDNUMMAXDES);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
        }
    }
    public void OnOrderNoAppointedCommand()//免职指挥官
    {
        MessageBoxData tmpdata = new MessageBoxData();
        tmpdata.mDanID = mData.iTeamSegment;
        if (mData.iSex == 0)
        {
            tmpdata.mIsMan = true;
        }
        else
        {
            tmpdata.mIsMan = false;
        }
        tmpdata.mPlayerName = mData.strName;
        tmpdata.mRank = mData.iSegment;
        tmpdata.mHeadID = mData.iHeadID;
        tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES4);
        tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
        // Dismissal has no count check, unlike appointment.
        mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_NoCommand;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);
    }
    public void OnOrderWaytoCaptain()//转让队长权限
    {
        MessageBoxData tmpdata = new MessageBoxData();
        tmpdata.mDanID = mData.iTeamSegment;
        if (mData.iSex == 0)
        {
            tmpdata.mIsMan = true;
        }
        else
        {
            tmpdata.mIsMan = false;
        }
        tmpdata.mPlayerName = mData.strName;
        tmpdata.mRank = mData.iSegment;
        tmpdata.mHeadID = mData.iHeadID;
        tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES1);
        tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
        // Confirming this box sends a change of this member's right to captain.
        mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Captain;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);
    }
    public void OnOrderNoWaytoViceCaptain()//解职副队长权限
    {
        MessageBoxData tmpdata = new MessageBoxData();
        tmpdata.mDanID = mData.iTeamSegment;
        if (mData.iSex == 0)
        {
            tmpdata.mIsMan = true;
        }
        else
        {
            tmpdata.mIsMan = false;
        }
        tmpdata.mPlayerName = mData.strName;
        tmpdata.mRank = mData.iSegment;
        tmpdata.mHeadID = mData.iHeadID;
        tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES2);
        tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
        // Removing a vice captain is sent as a change to the ordinary member right.
        mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Member;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);
    }
    public void OnOrderWaytoViceCaptain()//转让副队长权限
    {

        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainActor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
        }
        // The box opens only while ViceCapNum reports fewer than 2 vice captains. At 2 or more, a
        // warning tip shows instead and mOrderRight keeps its previous value.
        if (fightTeamSys.ViceCapNum() < 2)
        {
            MessageBoxData tmpdata = new MessageBoxData();
            tmpdata.mDanID = mData.iTeamSegment;
            if (mData.iSex == 0)
            {
                tmpdata.mIsMan = true;
            }
            else
            {
                tmpdata.mIsMan = false;
            }
            tmpdata.mPlayerName = mData.strName;
            tmpdata.mRank = mData.iSegment;
            tmpdata.mHeadID = mData.iHeadID;
            tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES6);
            tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
            tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
            mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_ViceCaptain;
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);
        }
        else
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_VICECAPNUMMAXDES);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
        }
    }

    public void OnOrderForcedLevel()//强制离开
    {
        MessageBoxData tmpdata = new MessageBoxData();
        tmpdata.mDanID = mData.iTeamSegment;
        if (mData.iSex == 0)
        {
            tmpdata.mIsMan = true;
        }
        else
        {
            tmpdata.mIsMan = false;
        }
        tmpdata.mPlayerName = mData.strName;
        tmpdata.mRank = mData.iSegment;
        tmpdata.mHeadID = mData.iHeadID;
        tmpdata.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_RIGHTDES5);
        tmpdata.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        tmpdata.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        tmpdata.mMessageBoxShowType = enMessageBoxShowType.enType_Player;
        // The quit action maps to the forced-quit request. Its arguments are the team UUID then
        // the member UUID, the reverse of the order used by the other requests.
        mOrderRight = enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Quit;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpdata, HandleRightChangeEvent, enMessageGetMoreType.enType_Diamond);

    }
    void HandleRightChangeEvent(enClickType type)
    {
        Actor mainAc = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainAc == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem mFightTeamSys = mainAc.GetSubSystem<FightTeamSystem>();
        if (mFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
        }
        // The message box is popped before any request goes out, whichever button was clicked.
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {

            // Each case passes this member's UUID and the team UUID from the cached team info. The
            // three right-change cases differ only in the target right, and the two commander
            // cases differ only in the appoint flag.
            switch (mOrderRight)
            {
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Captain:
                    mFightTeamSys.SendChangeFightTeamRightRequest(
                        TeamMemberRight.en_Right_Captain, mData.strUUID,
                    mFightTeamSys.mPlayerTeamInfo.strTeamUUID);
                    break;
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_ViceCaptain:
                    mFightTeamSys.SendChangeFightTeamRightRequest(
                        TeamMemberRight.en_Right_ViceCaptain, mData.strUUID,
                        mFightTeamSys.mPlayerTeamInfo.strTeamUUID);
                    break;
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Member:
                    mFightTeamSys.SendChangeFightTeamRightRequest(
                        TeamMemberRight.en_Right_Member, mData.strUUID,
                        mFightTeamSys.mPlayerTeamInfo.strTeamUUID);
                    break;
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Command:
                    mFightTeamSys.SendAppointCommondRequest(true, mData.strUUID,
                        mFightTeamSys.mPlayerTeamInfo.strTeamUUID);
                    break;
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_NoCommand:
                    mFightTeamSys.SendAppointCommondRequest(false, mData.strUUID,
                        mFightTeamSys.mPlayerTeamInfo.strTeamUUID);
                    break;
                case enTypeFightTeamRightOrder.enTypeFightTeamRightOrder_Quit:
                    mFightTeamSys.SendForceQuitFightTeamMemberRequest(mFightTeamSys.mPlayerTeamInfo.strTeamUUID,
                        mData.strUUID);
                    break;
            }
        }
        // The order panel closes after any answer, so cancelling also dismisses it.
        FightTeamOrderSgl.PopHidden();
    }
	public void OnCloseClick()
	{
        FightTeamOrderSgl.PopHidden();
	}
    /// <summary>
    /// Clears the scene references and the member data when the object is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        mOrder1 = null;
        mOrder2 = null;
        mOrder3 = null;
        mOrder4 = null;
        mLabelOrder1 = null;
        mLabelOrder2 = null;
        mLabelOrder3 = null;
        mData = null;
    }
}
