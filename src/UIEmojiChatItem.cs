/*
 * Fills one chat bubble above a player, either with a localized quick-talk phrase, an emoji sprite
 * or free text. Each display method takes the same steps: it deactivates the item and looks up the
 * sender's nickname through the actor manager, local or remote. It then centres the name label
 * horizontally, reactivates the item and replays the tweener from its start. The item is hidden
 * again by OnAnimDone.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class UIEmojiChatItem : MonoBehaviour
{
    public UILabel mName;//玩家名字
    public UISprite mEmoji;//emoji表情
    public UITweener mTweener = null;

    void OnDestroy()
    {
        mName = null;
        mEmoji = null;
        mTweener = null;
    }

    public void SetDisplay2(string strContent)
    {
        // Deactivating first and reactivating at the end makes each call pass through OnDisable
        // and OnEnable, even when the bubble is already showing.
        gameObject.SetActive(false);
        mEmoji.gameObject.SetActive(false);
        mName.pivot = UIWidget.Pivot.Center;
        mName.transform.localPosition = new Vector3(0, mName.transform.localPosition.y,mName.transform.localPosition.z);
        // Color code 9 is the same one the other display methods use for message content; the name
        // color 7 is left out here because no sender is shown.
        mName.text = TankActorManager.GetFontColorStr(9) + strContent + TankActorManager.GetColorStrEnd();
        HideBulletPlan();
        gameObject.SetActive(true);

        if (mTweener != null)
        {
            mTweener.ResetToBeginning();
            mTweener.PlayForward();
        }
    }
    public void SetDisplay(enTalkType iTalkID, int iHanleID)
    {
        gameObject.SetActive(false);
        // If the actor or its player data is missing, the nickname stays null and the
        // concatenation below turns it into nothing, so the label begins with just ":".
        string strNikeName = null;
        TankActor iActor = TankActorManager.GetPlayer(iHanleID);
        if (iActor != null)
        {
            if (iActor.mLocalPlayer)
            {
                PlayerBase pb = iActor.GetLocalPlayerBase();
                if (pb != null)
                {
                    strNikeName = pb.strNickName;
                }
            }
            else
            {
                PlayerAppear pa = iActor.GetOtherPlayerBase();
                if (pa != null)
                {
                    strNikeName = pa.strNickName;
                }
            }
        }

        mEmoji.gameObject.SetActive(false);
        string strContent = string.Empty;
        // Each known talk type picks a localized phrase and plays its voice sound. Any other value
        // leaves strContent empty and plays no sound.
        switch (iTalkID)
        {
            case enTalkType.enTalkType_1:
                strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_SETTING_GO1);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_M_GOGOGO);
                break;
            case enTalkType.enTalkType_2:
                strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_SETTING_GO2);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_M_COVERME);
                break;
            case enTalkType.enTalkType_3:
                strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_SETTING_GO3);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_M_NEEDBACKUP);
                break;
            case enTalkType.enTalkType_4:
                strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_SETTING_GO4);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_M_TAKETHEPOINT);
                break;
        }

        mName.pivot = UIWidget.Pivot.Center;
        mName.transform.localPosition = new Vector3(0, mName.transform.localPosition.y, mName.transform.localPosition.z);
        // Builds the sender's name with color 7, a colon, then the phrase with color 9, and closes
        // each color span.
        mName.text = TankActorManager.GetFontColorStr(7) + strNikeName + ":" + TankActorManager.GetColorStrEnd() + TankActorManager.GetFontColorStr(9) + strContent + TankActorManager.GetColorStrEnd();
        HideBulletPlan();
        gameObject.SetActive(true);

        if (mTweener != null)
        {
            mTweener.ResetToBeginning();
            mTweener.PlayForward();
        }
    }

    /// <summary>
    /// This overload shows the sender's name followed by the emoji sprite, rather than text, next
    /// to it.
    /// </summary>
    public void SetDisplay(int iEmojiIndex, int iHanleID)
    {
        gameObject.SetActive(false);
        int colorID = 0;
        string strName = null;
        TankActor iActor = TankActorManager.GetPlayer(iHanleID);
        if (iActor != null)
        {
            if (iActor.mLocalPlayer)
            {
                PlayerBase pb = iActor.GetLocalPlayerBase();
                if (pb != null)
                {
	                strName = pb.strNickName;
                   	colorID = pb.colorID;
                }
            }
            else
            {
                PlayerAppear pa = iActor.GetOtherPlayerBase();
                if (pa != null)
                {
                    strName = pa.strNickName;
                    colorID = pa.colorID;
                }
            }
        }
	
        mName.pivot = UIWidget.Pivot.Center;
        mName.transform.localPosition = new Vector3(0, mName.transform.localPosition.y, mName.transform.localPosition.z);
        mName.text = TankActorManager.GetFontColorStr(7) + strName + ":" + TankActorManager.GetColorStrEnd();
        // The sprite name comes from the emoji index through the actor manager, so the index must
        // map to a sprite in the atlas used by mEmoji.
        string emojiResPath = TankActorManager.GetEmojiStr(iEmojiIndex);
        mEmoji.spriteName = emojiResPath;
        mEmoji.gameObject.SetActive(true);
        HideBulletPlan();
        gameObject.SetActive(true);

        if (mTweener != null)
        {
            mTweener.ResetToBeginning();
            mTweener.PlayForward();
        }
    }

    void HideBulletPlan()
    {

    }

    void OnDisable()
    {

    }
    /// <summary>
    /// Hides the bubble. A later SetDisplay or SetDisplay2 call shows it again.
    /// </summary>
    public void OnAnimDone()
    {
        gameObject.SetActive(false);
    }
}
