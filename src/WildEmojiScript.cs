/*
 * Drives the in-match emoji menu. OnEmojiEvent toggles the emoji panel, sizes it, and shows or
 * hides the team emoji group depending on the room rule. It also moves the emoji root under a top
 * or bottom anchor. OnEmojiItemEvent sends the chosen emotion, resets the button sprite and closes
 * the team panel 0.2 seconds later. The button sprite is cached by the first OnEmojiEvent call so
 * that later item clicks can reset it.
 */
using UnityEngine;
using GSProto;

public class WildEmojiScript : MonoBehaviour
{
    public GameObject mEmojiTeamObj;
    public GameObject mControlMenuObj;

    public Transform mEmojiRootTop;
    public Transform mEmojiRootBottom;
    public GameObject mEmojiRoot;

    /// <summary>
    /// Set only on the first OnEmojiEvent call; later calls with a different button sprite do not
    /// replace it.
    /// </summary>
    private UISprite EmojiButton = null;

    public void OnEmojiItemEvent(GameObject obj, GameObject rootObj)
    {
        if (obj != null)
        {
            // The item's object name must parse as an integer emotion ID, otherwise int.Parse
            // throws and the close is never scheduled.
            int iType = int.Parse(obj.name);
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_EMOTION;
            msg.emotion = new CMD_EMOTION_CS();
            msg.emotion.iMotionID = iType;
            PBNetworkWrapper.SendData(msg);
            if (EmojiButton != null)
            {
                EmojiButton.spriteName = "ic_chat";
            }
        }

        // Cancelling before rescheduling means that repeated clicks within 0.2 seconds restart the
        // delay, so the panel closes 0.2 seconds after the last click.
        CancelInvoke("EmojiObjClose");
        Invoke("EmojiObjClose", 0.2f);
    }

    public void OnEmojiEvent(GameObject obj, GameObject mixFight, GameObject teamFight, GameObject bkg, UISprite UIButton)
    {
        mControlMenuObj.SetActive(false);

        UISprite bkgSprite = null;
        if (bkg != null)
        {
            bkgSprite = bkg.GetComponent<UISprite>();
        }

        if (EmojiButton == null)
        {
            EmojiButton = UIButton;
        }

        // In every team-based rule, including championship, soccer, defense, commander and boss
        // fight, the team group is shown. Both branches set the same height and show the mixed
        // group, so only the team group's visibility differs.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
        )
        {
            // 混合战队
            if (bkgSprite != null)
            {
                bkgSprite.height = 352;
            }
            if (mixFight != null)
            {
                mixFight.SetActive(true);
            }
            if (teamFight != null)
            {
                teamFight.SetActive(true);
            }
        }
        else
        {
            if (bkgSprite != null)
            {
                bkgSprite.height = 352;
            }
            if (mixFight != null)
            {
                mixFight.SetActive(true);
            }
            if (teamFight != null)
            {
                teamFight.SetActive(false);
            }
        }

        // The panel toggles. The button sprite becomes "ic_chat2" while the panel is open and
        // "ic_chat" once it is closed.
        if (obj != null)
        {
            if (obj.activeSelf == true)
            {
                obj.SetActive(false);
                UIButton.spriteName = "ic_chat";
            }
            else
            {
                obj.SetActive(true);
                UIButton.spriteName = "ic_chat2";
            }
        }

        // Commander mode anchors the emoji root at the top, and every other rule anchors it at the
        // bottom. The local position is zeroed because SetParent keeps the world position by
        // default.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            mEmojiRoot.transform.SetParent(mEmojiRootTop);
            mEmojiRoot.transform.localPosition = Vector3.zero;
        }
        else
        {
            mEmojiRoot.transform.SetParent(mEmojiRootBottom);
            mEmojiRoot.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Invoked by name from OnEmojiItemEvent, so renaming this method silently stops the delayed
    /// close.
    /// </summary>
    void EmojiObjClose()
    {
        if (mEmojiTeamObj != null)
        {
            mEmojiTeamObj.SetActive(false);
        }
    }

    void OnDestroy()
    {
        mEmojiTeamObj = null;
        EmojiButton = null;
        mControlMenuObj = null;
    }
}
