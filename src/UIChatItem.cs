/*
 * Renders one chat message either as a right-hand bubble for the local player's own messages or as
 * a left-hand bubble with the sender's name, and handles clicks on it. SetDisPlay fills the
 * matching side from a ChatItemData and stores it, and SetY, OnHeadClick and OnLinkClick all read
 * that stored data, so SetDisPlay must run first. A link click splits the message's strUrl on '#'.
 * It then opens a player's info, answers a room invitation, or raises a yes/no box whose answer
 * HandMessageClick handles using the fields saved in strJoin.
 */
using System;
using UnityEngine;
using FenbeNex;

public class UIChatItem : MonoBehaviour
{
    //左边聊天
    public GameObject mLeftChatItemObj;
    public UIRichText mLeftRichText;
    public UILabel mLeftLabelText;
    public UIHeadPortrait mLeftHeadPortrait;
    public UILabel mLeftName;
    public UILabel mLeftTime;
    public BoxCollider mBoxColliderLeft;

    //右边聊天
    public GameObject mRightChatItemObj;
    public UIRichText mRightRichText;
    public UILabel mRightLabelText;
    public UIHeadPortrait mRightHeadPortrait;
    public UILabel mRightTime;

    private ChatItemData mChatItemData = null;

    private DateTime mTime;

    private int mCount = 0;

    private string[] strJoin;
    public void SetDisPlay(ChatItemData chatItemData)
    {
        // The left collider is switched off first, so it ends up on only for another player's
        // message with a non-empty strUrl. A null chatItemData leaves everything else as it was.
        mBoxColliderLeft.enabled = false;
        if (chatItemData != null)
        {
            mChatItemData = chatItemData;

            mTime = chatItemData.iTime;
            // Both time labels are filled whichever side is shown, as hour and minute in 24-hour
            // form, e.g. 14:05.
            mRightTime.text = mTime.ToString(@"HH:mm");
            mLeftTime.text = mTime.ToString(@"HH:mm");

            if (chatItemData.isSelf)
            {
                mLeftChatItemObj.SetActive(false);
                mRightChatItemObj.SetActive(true);
                if (chatItemData.isCommond)
                {
                    mRightLabelText.text = chatItemData.strChatItemContext;
                }
                else
                {
                    mRightLabelText.text = chatItemData.strChatItemContext;
                }
            }
            else
            {
                string strUrl = mChatItemData.strUrl;
                if(!string.IsNullOrEmpty(strUrl))
                {
                    mBoxColliderLeft.enabled = true;
                }
                
                mLeftChatItemObj.SetActive(true);
                mRightChatItemObj.SetActive(false);
                if (chatItemData.isCommond)
                {
                    mLeftLabelText.text = chatItemData.strChatItemContext;
                    mLeftName.text = chatItemData.strName;
                }
                else
                {
                    mLeftName.text = chatItemData.strName;
                    mLeftLabelText.text = chatItemData.strChatItemContext;
                }
            }
        }
    }

    /// <summary>
    /// Moves this item to local height y and returns where the next item below should start, by
    /// subtracting the visible label's height plus a 60-unit gap. For example, y = 0 with a 40-high
    /// label returns -100.
    /// </summary>
    public float SetY(float y)
    {
        Vector3 tempPos = gameObject.transform.localPosition;
        tempPos.y = y;
        gameObject.transform.localPosition = tempPos;

        if (mChatItemData.isSelf)
        {
            y -= (mRightLabelText.height + 60);
        }
        else
        {
            y -= (mLeftLabelText.height + 60);
        }

        return y;
    }

    public void OnHeadClick()
    {
        // Opens the sender's player info with false as the second argument, while a "player" link
        // passes true.
        if (mChatItemData.strUUID != null)
        {
            LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(mChatItemData.strUUID, false);
        }
    }

    public void OnLinkClick()
    {
        string strUrl = mChatItemData.strUrl;

        if (!string.IsNullOrEmpty(strUrl))
        {
            // The first field selects the action and the remaining fields are its arguments; a URL
            // with no '#' does nothing.
            string[] split = strUrl.Split('#');
            if (split.Length > 1)
            {
                switch (split[0])
                {

                    case "player":
                        LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(split[1], true);
                        break;
                    case "RoomID":
                        // Being in a room already only shows a warning tip, and the answer below
                        // is still sent. The link must hold at least four fields with an integer
                        // second field, since index 1 is parsed as the room ID and indices 2 and 3
                        // are passed on as UUIDs.
                        if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
                        {
                            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVIATATION_INROOM),null,3,TipsType.Warn);
                        }

                        SendAnswerFightTeamInviate(int.Parse(split[1]), split[2], split[3]);

                        break;
                    case "Join":
                        {
                            // The split fields are kept so HandMessageClick can read them once the
                            // player answers the box; a later "Join" click replaces them.
                            strJoin = split;
                            MessageBoxData data = new MessageBoxData();
                            data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
                            data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_MESSAGE_ACCEPT_APPLY);
                            data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
                            data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, HandMessageClick, enMessageGetMoreType.enType_Diamond);
                            break;
                        }
                    // "item", "func", "card" and unlisted kinds are accepted but trigger no
                    // action.
                    case "item":
                        break;
                    case "func":
                        break;
                    case "card":
                        break;
                }
            }
            return;
        }
    }

    private void HandMessageClick(enClickType type)
    {
        // Only a YES answer sends the request, passing the saved third field, then the second
        // field, then true. The box is popped for either answer.
        if (type == enClickType.enType_YES)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();

            if (actor != null)
            {
                FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
                if (sys != null && strJoin != null)
                {
                    sys.SendDealWithApplyRequest(strJoin[2], strJoin[1], true);
                }
            }

        }
        UIMessageBoxSgl.PopHidden();
    }

    public void SendAnswerFightTeamInviate(int iRoomID, string strUUID, string strRoomOwnerUUID)
    {
        // Stops with a log line if there is no actor or no player subsystem; otherwise it forwards
        // the room ID and both UUIDs unchanged.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }     

        playerSys.SendAnswerInvitationRequest(iRoomID, strUUID, strRoomOwnerUUID);
    }

    public void OnDestroy()
    {
        mLeftChatItemObj = null;
        mLeftRichText = null;
        mLeftLabelText = null;

        mLeftHeadPortrait = null;
        mLeftName = null;
        mLeftTime = null;

        mRightChatItemObj = null;
        mRightRichText = null;
        mRightLabelText = null;

        mRightHeadPortrait = null;
        mRightTime = null;

        mChatItemData = null;
        mBoxColliderLeft = null;
    }
}
