/*
 * Controls one player row of a voice panel: SetDisplay binds an entity handle, UUID and name and
 * resets the row to its mOpen-true look. The audio button toggles mOpen, swaps two icons and the
 * alpha tween, and sends a ban-voice command for the bound handle. The follow button toggles
 * mHadGuanzhu, swaps the third icon, and asks the local actor's PlayerSystem to follow or unfollow
 * the UUID. Both toggles flip local flags with no reply from the server awaited.
 */
using UnityEngine;

/// <summary>
//
/// 语音备忘测试
/// 
/// </summary>
public class UIAudioNote : MonoBehaviour {
    public UILabel mName;
    public UILabel mGuanzhuTitle;
    public UISprite mAudioIcon1;
    public UISprite mAudioIcon2;
    public UISprite mAudioIcon3;
    public TweenAlpha mTweenAlpha;
    int mHandleID;
    string mUUID = null;
    /// <summary>
    /// mHadGuanzhu is toggled by OnGuanzhuEvent on each press of the follow button.
    /// </summary>
    bool mHadGuanzhu = false;
    /// <summary>
    /// True means voice is allowed. SetDisplay resets it to true but leaves mHadGuanzhu as it was,
    /// so a reused row keeps its follow state.
    /// </summary>
    bool mOpen = true;
    void OnDestroy()
    {
        mName = null;
        mGuanzhuTitle = null;
        mAudioIcon1 = null;
        mAudioIcon2 = null;
        mAudioIcon3 = null;
        mTweenAlpha = null;
    }
    void Start()
    {
        if (mAudioIcon3 != null)
        {
            // Start sets the third icon to the same sprite as the unfollowed branch, matching
            // mHadGuanzhu's initial false.
            mAudioIcon3.spriteName = "zd_anniu10";
        }
	}
    public void SetDisplay(int iHandleID, string strUUID, string  strName)
    {
        mName.text = strName;
        mHandleID = iHandleID;
        mUUID = strUUID;
        if (mTweenAlpha != null)
        {
            mTweenAlpha.enabled = true;
        }
        mOpen = true;
        if (mAudioIcon1 != null)
        {
            mAudioIcon1.spriteName = "zd_ico1";
        }

        if (mAudioIcon2 != null)
        {
            mAudioIcon2.spriteName = "zd_anniu4";
        }
    }

    /// <summary>
    //
    //	Description: 处理关注按钮
    // 
    /// </summary>
    public void OnGuanzhuEvent()
    {
        bool bGuanzhu = false;
        mHadGuanzhu = !mHadGuanzhu;
        if (mHadGuanzhu)
        {
            if (mAudioIcon3 != null)
            {
                mAudioIcon3.spriteName = "zd_anniu11";
            }
            bGuanzhu = true;
        }
        else
        {
            if (mAudioIcon3 != null)
            {
                mAudioIcon3.spriteName = "zd_anniu10";
            }
            bGuanzhu = false;
        }
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
            if (playerSystem != null)
            {
                // bGuanzhu is the state after this press: true asks to follow the player.
                playerSystem.SendFollowRequest(mUUID, bGuanzhu);
            }
        }
    }

    /// <summary>
    //
    //	Description: 处理音频按钮
    // 
    /// </summary>
    public void OnAduioEvent()
    {
        GSProto.CSMessage csMessage = new GSProto.CSMessage();
        csMessage.iCmd = (int)GSProto.GAMECMD.CMD_BAN_VOICE;
        csMessage.csBanVoice = new GSProto.CMD_BAN_VOICE_CS();
        csMessage.csBanVoice.iEntityHandle = mHandleID;
        // The first press after SetDisplay sends bBan true. Unlike SetDisplay, this path uses the
        // icons and the tween without null checks, so all three must be assigned.
        if (mOpen)
        {
            mOpen = false;
            mAudioIcon1.spriteName = "zd_ico2";
            mAudioIcon2.spriteName = "zd_anniu5";
            mTweenAlpha.enabled = false;
            csMessage.csBanVoice.bBan = true;
        }
        else
        {
            mOpen = true;
            mAudioIcon1.spriteName = "zd_ico1";
            mAudioIcon2.spriteName = "zd_anniu4";
            mTweenAlpha.enabled = true;
            csMessage.csBanVoice.bBan = false;
        }
        PBNetworkWrapper.SendData(csMessage, false);
    }
}
