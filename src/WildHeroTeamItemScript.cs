/*
 * Fills one member slot of a room with the member's tank card, name, owner mark, own-player mark
 * and kick button, or an empty-slot view when the member is null. SetDisplay builds a TankItemInfo
 * from the member's fields and passes it to the nested WildHeroItemScript. OnQuitPlayerClick opens
 * a yes/no box whose YES answer sends a kick request for the stored member.
 */
using UnityEngine;
using FenbeNex;

public class WildHeroTeamItemScript : MonoBehaviour 
{
    public WildHeroItemScript mWildHeroItem;
    public UILabel mLabelName;
    public GameObject mIsBuilder;
    public GameObject mPlayerJoinObj;
    public GameObject mNoPlayerJoinObj;
    public GameObject mQuitObj;
    public GameObject mMineObj;
    private GSProto.RoomMember mMember = null;

    public void SetDisplay(GSProto.RoomMember member,bool isPlayerRoomBuild,int iSelfID)
    {
        mMember = member;
        if (mMember != null)
        {
            // The info is marked as owned so the card takes its unlocked branch. SetDisPlay is
            // called with defaults, so the upgrade arrow, cup count and progress bar are hidden
            // (where the card has an arrow object) and the new-card marker is off.
            TankItemInfo itemInfo = new TankItemInfo();
            itemInfo.iCapNum = member.iCups;
            itemInfo.iCommonAttackLv = member.iCommonAttackLv;
            itemInfo.iSuperSkillLv = member.iSuperSkillLv;
            itemInfo.iHealthLv = member.iHealthLv;
            itemInfo.mTankLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum( member.iCups );
            itemInfo.mIsGet = true;
            itemInfo.mTankID = member.iTankID;

            if (itemInfo != null)
            {
                mWildHeroItem.SetDisPlay(itemInfo);
            }
            // Owner and kick marks change only when an actor with play data exists; otherwise they
            // keep their previous state. The owner never gets a kick button, and other members get
            // one only if the local player built the room.
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                PlayInfoData playInfoData = actor.GetPlayInfoData();
                if (playInfoData != null)
                {
                    if (member.bOwner == true)
                    {
                        mIsBuilder.SetActive(true);
                        mQuitObj.SetActive(false);
                    }
                    else
                    {
                        mIsBuilder.SetActive(false);
                        if (isPlayerRoomBuild == true)
                        {
                            mQuitObj.SetActive(true);
                        }
                        else
                        {
                            mQuitObj.SetActive(false);
                        }
                    }
                }
            }

            // Compares the member ID with the given self ID to mark the local player's own slot.
            if (mMember.iMemberID == iSelfID)
            {
                mMineObj.SetActive(true);
            }
            else
            {
                mMineObj.SetActive(false);
            }

            mLabelName.text = member.strName;
            mPlayerJoinObj.SetActive(true);
            mNoPlayerJoinObj.SetActive(false);
        }
        else
        {
            mPlayerJoinObj.SetActive(false);
            mNoPlayerJoinObj.SetActive(true);
        }
    }

    public GSProto.RoomMember GetRoomMember()
    {
        return mMember;
    }

    public void OnQuitPlayerClick()
    {
        // The localized prompt has the member's displayed name formatted into it, read from the
        // label set in SetDisplay.
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open( new MessageBoxData()
        {
            mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISKICKONE),mLabelName.text),
            mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
            mMessageBoxType = enMessageBoxType.enType_YES_NO,
            mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDONBATTLE_QUIT_OK),
            mShowClose = false,
            mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
        }, OnKickEvent,enMessageGetMoreType.enType_Diamond);
    }

    void OnKickEvent(enClickType type)
    {
        // The box is hidden for either answer. Only YES sends the kick request, using the member
        // stored by the last SetDisplay.
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<GameManager>.GetInstance().GetActor ().GetSubSystem<TankSystem>().SenKickRoomMemberRequest(mMember.iMemberID);
        }
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        mWildHeroItem = null;
        mLabelName = null;
        mIsBuilder = null;
        mPlayerJoinObj = null;
        mNoPlayerJoinObj = null;
        mQuitObj = null;
        mMember = null;
        mMineObj = null;
    }
}
