/*
 * Handles clicks on a label that contains link markup. It finds the link under the last touch
 * position, splits it on '#', and acts on the first field. A "player" link opens that player's
 * info and a "RoomID" link answers a room invitation. A "Join" link raises a yes/no box whose YES
 * answer sends a request built from the saved fields.
 */
using System;
using UnityEngine;
using FenbeNex;

public class UIRichLinkClick : MonoBehaviour
{
    private string[] strJoin;

    void OnClick()
    {
        // Runs when this object is clicked; without a UILabel on the same object nothing happens.
        UILabel lbl = GetComponent<UILabel>();

        if (lbl != null)
        {
            // The link is looked up at UICamera.lastWorldPosition, the world point of the latest
            // touch; an empty result means no link lies there.
            string strUrl = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);

            if (!string.IsNullOrEmpty(strUrl))
            {
                string[] split = strUrl.Split('#');
                if (split.Length > 1)
                {
                    switch (split[0])
                    {
                        case "player":
                            LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(split[1],true);
                            break;
                        case "RoomID":

                            // Being in a room already only shows a warning tip, and the answer is
                            // still sent. The link needs at least four fields with an integer
                            // second field, since index 1 becomes the room ID and indices 2 and 3
                            // the two UUIDs.
                            if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
                            {
                                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVIATATION_INROOM), null, 3, TipsType.Warn);
                            }

                            SendAnswerFightTeamInviate(int.Parse(split[1]), split[2], split[3]);

                            break;

                        case "Join":

                            {
                                // The answer arrives later through the HandMessageClick callback,
                                // so the split fields are saved here; a later "Join" click
                                // replaces them.
                                strJoin = split;
                                MessageBoxData data = new MessageBoxData();
                                data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
                                data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_MESSAGE_ACCEPT_APPLY);
                                data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
                                data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, HandMessageClick, enMessageGetMoreType.enType_Diamond);
                                break;
                            }

                        case "item":
                            break;
                        case "func":
                            break;
                        case "card":
                            break;

                        // Any unlisted kind returns, which here ends the method just as break
                        // would.
                        default:
                            return;
                    }
                }
            }
        }
    }

    private void HandMessageClick(enClickType type)
    {
        // Only YES sends the request, passing the saved third field, then the second field, then
        // true.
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
        // The message box is popped whether or not YES was chosen.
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
}
