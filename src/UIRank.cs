/*
 * Drives an in-battle scoreboard panel with three tabs: the ranking list, a settings page with
 * sound and audio toggles, and an emoji and quick-command page. SetDisplay fills a fixed set of
 * UIRankItem rows from a ranked list, plus a separate row for the local player, and shows or hides
 * rows by the room's fight rule from LoginManager. The tab handlers share mIsRankOpen, which
 * records whether the list is expanded or collapsed, and mTankTap, which records the current tab.
 * Leaving any tab rebuilds the same border size, arrow rotation and look-at position from those
 * two fields. The settings toggles write PlayerPrefs keys, and the emoji and command items send
 * CSMessage requests through PBNetworkWrapper.
 */
using GSProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRank : MonoBehaviour
{
    /// <summary>
    /// Fixed ranking rows; slot i shows rank i + 1, and the array length caps how many entries of
    /// the ranked list are shown.
    /// </summary>
    public UIRankItem[] mRankItemArray;
    /// <summary>
    /// Extra row for the local player, drawn with bMyItem set to true so UIRankItem gives it its
    /// own name colour.
    /// </summary>
    public UIRankItem mRankItem;
    public UILabel mLookAtCnt;
    public UISprite mSpritBorder;
    /// <summary>
    /// Expand/collapse arrow; the handlers set its z rotation to 1 when the list is expanded and to
    /// 180 when it is collapsed.
    /// </summary>
    public GameObject mUpDownObj;
    public GameObject mLookAtObj;
    public GameObject mSettingObj;
    public GameObject mRankingObj;
    public GameObject mEmojiObj;
    public GameObject mEmojileftObj;

    public UILabel mKillCnt;
    public UILabel mBeKillCnt;
    public UILabel mAsCnt;

    /// <summary>
    /// These four toggle objects are found by child path the first time OnSettingEvent runs. Until
    /// then they stay null, so the sound and audio handlers do nothing.
    /// </summary>
    private GameObject mSoundOpenObj;
    private GameObject mSoundUnOpenObj;
    private GameObject mAudioOpenObj;
    private GameObject mAudioUnOpenObj;

    /// <summary>
    /// Expanded/collapsed state of the ranking list. It is kept while the Settings or Emoji tab is
    /// shown, so returning to the ranking tab restores the matching layout.
    /// </summary>
    private bool mIsRankOpen = true;
    /// <summary>
    /// Current tab. OnRankEvent reads it to decide whether to switch back to the ranking tab or to
    /// collapse/expand the list.
    /// </summary>
    private enRankTap mTankTap = enRankTap.enRankTap_RANK;

    /// <summary>
    /// Drops the references to the serialized rows and objects when the component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        for (int i = 0; i < this.mRankItemArray.Length; i++)
        {
            this.mRankItemArray[i] = null;
        }
        this.mRankItemArray = null;
        this.mRankItem = null;
        this.mLookAtCnt = null;
        this.mSpritBorder = null;
        this.mUpDownObj = null;
        this.mLookAtObj = null;
        this.mSettingObj = null;
        this.mRankingObj = null;
        this.mEmojiObj = null;
        this.mEmojileftObj = null;
        this.mKillCnt = null;
        this.mBeKillCnt = null;
        this.mAsCnt = null;
        this.mSoundOpenObj = null;
        this.mSoundUnOpenObj = null;
        this.mAudioOpenObj = null;
        this.mAudioUnOpenObj = null;
    }

    /// <summary>
    /// Sets the opening layout: ranking tab, list expanded, arrow at z 1, with the border and
    /// look-at line sized for the current fight rule.
    /// </summary>
    private void Start()
    {
        this.mIsRankOpen = true;
        this.mTankTap = enRankTap.enRankTap_RANK;
        mIsRankOpen = true;
        if(mLookAtObj != null)
        { 
            mLookAtObj.SetActive(true);
        }

        if (mUpDownObj != null)
        {
            mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                  mUpDownObj.transform.localRotation.y,
                                                                  1);
        }


        // A one-on-one room shows only two rows, so the border is 79 high and the look-at line
        // sits at -94. Every other rule uses 164 and -266.3 to fit the full list.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
        {
            if (mSpritBorder != null)
            {
                mSpritBorder.width = 150;
                mSpritBorder.height = 79;
            }

            if (mLookAtObj != null)
            {
                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -94.0f,
                                                                 mLookAtObj.transform.localPosition.z);
            }
        }
        else
        {
            if (mSpritBorder != null)
            {
                mSpritBorder.width = 150;
                mSpritBorder.height = 164;
            }

            if (mLookAtObj != null)
            {
                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -266.3f,
                                                                 mLookAtObj.transform.localPosition.z);
            }
        }

        if (mRankingObj != null)
        { 
            mRankingObj.SetActive(true);
        }
    }

    /// <summary>
    /// Writes both counts as "first(second)", so (12, 3) shows "12(3)".
    /// </summary>
    public void SetLookAt(int iNumber1, int iNumner2)
    {
        if (mLookAtCnt != null)
        {
            mLookAtCnt.text = iNumber1 + "(" + iNumner2 + ")";
        }
    }


    /// <summary>
    /// Fills the rows from a list that is assumed to be sorted already. Row i gets entry i, and
    /// rows past the end of the list show a placeholder. The local player's entry, matched by
    /// handle ID against iSelfID, is also copied into mRankItem. Row visibility is then set by
    /// fight rule.
    /// </summary>
    public void SetDisplay(List<RankItem> rankItemList, int iSelfID)
    {
        for (int i = 0; i < mRankItemArray.Length; ++i)
        {
            // 排名的ItemList
            if (i < rankItemList.Count)
            {
                // Writes the 1-based position into the caller's RankItem, so UIRankItem can show
                // it; entry 0 becomes rank 1.
                rankItemList[i].mRankIndex = (i + 1);
                mRankItemArray[i].SetDisplay(rankItemList[i], iSelfID, false);
                
                if (rankItemList[i].mHandleID == iSelfID)
                { 
                    mRankItem.SetDisplay(rankItemList[i], iSelfID, true);                
                }
            }
            else
            {
                // No entry for this slot, so the row shows its rank number with empty name and
                // score.
                mRankItemArray[i].SetDefault(i);
            }
        }

        // Scans the whole list, not just the visible slots, so the self row is filled even when
        // the local player ranks below the last row. For example, with 8 rows the player can still
        // be shown at position 12.
        for (int i = 0; i < rankItemList.Count; ++i)
        {
            if (rankItemList[i].mHandleID == iSelfID)
            {
                mRankItem.SetDisplay(rankItemList[i], iSelfID, true);
                break;
            }
        }

        // Normal, Survive and StarFight show every row and the self row.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Normal)
        {
            for (int i = 0; i < mRankItemArray.Length; ++i)
            {
                mRankItemArray[i].gameObject.SetActive(true);
            }
            mRankItem.gameObject.SetActive(true);
        }
        else if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
        {
            for (int i = 0; i < mRankItemArray.Length; ++i)
            {
                mRankItemArray[i].gameObject.SetActive(true);
            }
            mRankItem.gameObject.SetActive(true);

        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
        {
            // One-on-one shows only the first two rows, indices 0 and 1, and hides the self row.
            for (int i = 0; i < mRankItemArray.Length; ++i)
            {
                if (i <=1)
                {
                    mRankItemArray[i].gameObject.SetActive(true);
                }
                else
                {
                    mRankItemArray[i].gameObject.SetActive(false);
                }
            }
            mRankItem.gameObject.SetActive(false);
        }
        else if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
        {
            for (int i = 0; i < mRankItemArray.Length; ++i)
            {
                mRankItemArray[i].gameObject.SetActive(true);
            }
            mRankItem.gameObject.SetActive(true);

        }
        else
        {
            // Any other rule hides only the self row and leaves the list rows in whatever active
            // state they already had.
            mRankItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the local player's kills and deaths from the given entry, and takes the assist count
    /// from the live local player actor. The assist text is left empty when no local player exists.
    /// </summary>
    public void SetSelfDisplay(RankItem rankItem)
    {
        if (mKillCnt != null)
        {
            mKillCnt.text = rankItem.mRankKill.ToString();
        }

        if (mBeKillCnt != null)
        {
            mBeKillCnt.text = rankItem.mDeathCount.ToString();
        }

        if (mAsCnt != null)
        {
            if (TankActorManager.GetLocalPlayer() != null)
            {
                mAsCnt.text = TankActorManager.GetLocalPlayer().Assistant.ToString();
            }
            else
            {
                mAsCnt.text = string.Empty;
            }
        }

    }
    #region 响应函数
    /// <summary>
    /// Toggles the ranking list between collapsed and expanded, and always leaves the ranking tab
    /// selected. Unlike Start, this method uses the referenced objects without null checks, so all
    /// of them must be assigned.
    /// </summary>
    public void OnCloseEvent()
    {
        mTankTap = enRankTap.enRankTap_RANK;
        if (mIsRankOpen)
        {
            // Collapsing shrinks the border to a 36-high strip, flips the arrow to 180, moves the
            // look-at line up to -60 and hides the list.
            mIsRankOpen = false;
            mLookAtObj.SetActive(true);
            mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                  mUpDownObj.transform.localRotation.y,
                                                                  180);
            mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                             -60.0f,
                                                             mLookAtObj.transform.localPosition.z);

            mSpritBorder.width = 150;
            mSpritBorder.height = 36;
            mRankingObj.SetActive(false);
        }
        else
        {
            // Expanding uses the same sizes and positions as Start, chosen by fight rule.
            mIsRankOpen = true;
            mLookAtObj.SetActive(true);
            mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                  mUpDownObj.transform.localRotation.y,
                                                                  1);

            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
            {
                mSpritBorder.width = 150;
                mSpritBorder.height = 79;

                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -94,
                                                                 mLookAtObj.transform.localPosition.z);
            }
            else
            {
                mSpritBorder.width = 150;
                mSpritBorder.height = 164;

                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -266.3f,
                                                                 mLookAtObj.transform.localPosition.z);
            }
            mRankingObj.SetActive(true);
        }
    }

    /// <summary>
    /// Opens or closes the Settings tab. Spectators are ignored. Before toggling, it looks up the
    /// toggle objects if needed and syncs them with the stored preferences.
    /// </summary>
    public void OnSettingEvent()
    {
        if (LMMonoSignleton<LoginManager>.GetInstance().mWatch)
        {
            return ;
        }

        if (mSoundOpenObj == null)
        {
            mSoundOpenObj = this.transform.Find("Setting/Item_1/Open").gameObject;
        }

        if (mSoundUnOpenObj == null)
        {
            mSoundUnOpenObj = this.transform.Find("Setting/Item_1/UnOpen").gameObject;
        }

        if(mSoundOpenObj != null && mSoundUnOpenObj != null)
        { 
            // A missing key reads as 0. A stored value above 0 shows the "Open" object and hides
            // "UnOpen", and any other value shows the reverse.
            bool bSoundUnOpen = PlayerPrefs.GetInt("BattleMute",0) > 0 ? true : false;

            if (bSoundUnOpen)
            {
                mSoundOpenObj.SetActive(true);
                mSoundUnOpenObj.SetActive(false);
            }
            else
            {
                mSoundOpenObj.SetActive(false);
                mSoundUnOpenObj.SetActive(true);
            }
        }

        if (mAudioOpenObj == null)
        {
            mAudioOpenObj = this.transform.Find("Setting/Item_2/Open").gameObject;
        }

        if (mAudioUnOpenObj == null)
        {
            mAudioUnOpenObj = this.transform.Find("Setting/Item_2/UnOpen").gameObject;
        }

        if (mAudioOpenObj != null && mAudioUnOpenObj != null)
        {
            bool bAudioUnOpen = PlayerPrefs.GetInt("BattleAudioMute", 0) > 0 ? true : false;

            if (bAudioUnOpen)
            {
                mAudioOpenObj.SetActive(true);
                mAudioUnOpenObj.SetActive(false);
            }
            else
            {
                mAudioOpenObj.SetActive(false);
                mAudioUnOpenObj.SetActive(true);
            }
        }

        // Settings is already showing, so close it, also close Emoji, and return to the ranking
        // tab. These layouts use a 197-wide border instead of the 150 set by Start and
        // OnCloseEvent. Expanded they use 87 or 164 height with the look-at line at -104 or -314;
        // collapsed they use 36 height at -52.
        if (mSettingObj.activeSelf)
        {
            mSettingObj.SetActive(false);
            mEmojiObj.SetActive(false);
            mTankTap = enRankTap.enRankTap_RANK;
            if (mIsRankOpen)
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      1);

                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 87;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -104,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                else
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 164;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -314.0f,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                mRankingObj.SetActive(true);
            }
            else
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      180);
                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -52.0f,
                                                                 mLookAtObj.transform.localPosition.z);
                mSpritBorder.width = 197;
                mSpritBorder.height = 36;
                mRankingObj.SetActive(false);
            }
        }
        else
        {
            // Opening Settings hides the ranking list, the emoji page and the look-at line,
            // whatever the expanded state.
            mRankingObj.SetActive(false);
            mEmojiObj.SetActive(false);
            mLookAtObj.SetActive(false);
            mTankTap = enRankTap.enRankTap_SETTING;
            mSettingObj.SetActive(true);
        }
    }


    /// <summary>
    /// Opens or closes the Emoji tab, with the same closing layout as OnSettingEvent. Spectators
    /// are ignored.
    /// </summary>
    public void OnEmojiEvent()
    {

        if (LMMonoSignleton<LoginManager>.GetInstance().mWatch)
        {
            return ;
        }

        // The left emoji part is shown only for the seven listed rules and hidden for all others.
        // This is set on every call, before the toggle.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
           || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            mEmojileftObj.SetActive(true);
        }
        else
        {
            mEmojileftObj.SetActive(false);
        }



        if (mEmojiObj.activeSelf)
        {
            mSettingObj.SetActive(false);
            mEmojiObj.SetActive(false);
            mTankTap = enRankTap.enRankTap_RANK;

            if (mIsRankOpen)
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      1);

                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 87;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -104,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                else
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 164;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -314.0f,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                mRankingObj.SetActive(true);

            }
            else
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      180);
                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -52.0f,
                                                                 mLookAtObj.transform.localPosition.z);
                mSpritBorder.width = 197;
                mSpritBorder.height = 36;
                mRankingObj.SetActive(false);

            }
        }
        else
        {
            // Opening Emoji hides Settings, the list and the look-at line.
            mSettingObj.SetActive(false);
            mRankingObj.SetActive(false);
            mLookAtObj.SetActive(false);
            mTankTap = enRankTap.enRankTap_EMOJI;
            mEmojiObj.SetActive(true);
        }
    }

    /// <summary>
    /// Always hides Settings and Emoji. Coming from another tab, it restores the ranking layout for
    /// the current expanded state. When the ranking tab is already current, it collapses or expands
    /// the list instead.
    /// </summary>
    public void OnRankEvent()
    {
        mSettingObj.SetActive(false);
        mEmojiObj.SetActive(false); 

        if (mTankTap != enRankTap.enRankTap_RANK)
        {
            mTankTap = enRankTap.enRankTap_RANK;

            if (mIsRankOpen)
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      1);

                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 87;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -104,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                else
                {
                    mSpritBorder.width = 197;
                    mSpritBorder.height = 164;
                    mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                     -314.0f,
                                                                     mLookAtObj.transform.localPosition.z);
                }
                mRankingObj.SetActive(true);

            }
            else
            {
                mLookAtObj.SetActive(true);
                mUpDownObj.transform.localRotation = Quaternion.Euler(mUpDownObj.transform.localRotation.x,
                                                                      mUpDownObj.transform.localRotation.y,
                                                                      180);
                mLookAtObj.transform.localPosition = new Vector3(mLookAtObj.transform.localPosition.x,
                                                                 -52.0f,
                                                                 mLookAtObj.transform.localPosition.z);
                mSpritBorder.width = 197;
                mSpritBorder.height = 36;
                mRankingObj.SetActive(false);

            }
        }
        else
        {
            // Already on the ranking tab, so a second press toggles collapse through OnCloseEvent.
            OnCloseEvent();
        }
    }

    /// <summary>
    /// Stores 0 for BattleMute, then calls OnSettingEvent. Because the Settings panel is active at
    /// this point, that call re-syncs the toggles from the stored value and closes the panel back
    /// to the ranking tab. Before the toggles are first looked up, this does nothing.
    /// </summary>
    public void OnSoundOpenEvent()
    {
        if (mSoundOpenObj != null && mSoundUnOpenObj != null)
        {
            mSoundOpenObj.SetActive(false);
            mSoundUnOpenObj.SetActive(true);
            PlayerPrefs.SetInt("BattleMute", 0);
            OnSettingEvent();
        }
    }

    /// <summary>
    /// Stores 1 for BattleMute; after that, the sync in OnSettingEvent shows "Open" and then closes
    /// Settings.
    /// </summary>
    public void OnSoundUnOpenEvent()
    {
        if (mSoundOpenObj != null && mSoundUnOpenObj != null)
        {
            mSoundOpenObj.SetActive(true);
            mSoundUnOpenObj.SetActive(false);
            PlayerPrefs.SetInt("BattleMute", 1);
            OnSettingEvent();
        }
    }

    /// <summary>
    /// Same as OnSoundOpenEvent, but uses the BattleAudioMute key and the Item_2 toggles.
    /// </summary>
    public void OnAudioOpenEvent()
    {
        if (mAudioOpenObj != null && mAudioUnOpenObj != null)
        {
            mAudioOpenObj.SetActive(false);
            mAudioUnOpenObj.SetActive(true);
            PlayerPrefs.SetInt("BattleAudioMute", 0);
            OnSettingEvent();
        }
    }

    /// <summary>
    /// Stores 1 for BattleAudioMute, then syncs the toggles and closes Settings through
    /// OnSettingEvent.
    /// </summary>
    public void OnAudioUnOpenEvent()
    {
        if (mAudioOpenObj != null && mAudioUnOpenObj != null)
        {
            mAudioOpenObj.SetActive(true);
            mAudioUnOpenObj.SetActive(false);
            PlayerPrefs.SetInt("BattleAudioMute", 1);
            OnSettingEvent();
        }
    }

    /// <summary>
    /// Sends the clicked emoji as command 10016 and then toggles the emoji page, which closes it
    /// while it is open.
    /// </summary>
    public void OnEmojiItemEvent(GameObject obj)
    {
        if(obj != null)
        { 
            // The emoji ID is the clicked object's name, so each item must be named with an
            // integer; int.Parse throws on any other name.
            int id = int.Parse(obj.name);
            CSMessage reqMsg = new CSMessage();
            reqMsg.iCmd = 10016;
            reqMsg.emotion = new CMD_EMOTION_CS();
            reqMsg.emotion.iMotionID = id; 
            PBNetworkWrapper.SendData(reqMsg, false);
        }

        // Runs even when obj is null, so the page still toggles without sending anything.
        this.OnEmojiEvent();
    }

    /// <summary>
    /// Sends the clicked quick-talk item as command 11063, using its mType as the command ID, then
    /// toggles the emoji page. Objects without a UIFixTalkItem send nothing.
    /// </summary>
    public void OnFixTalkEvent(GameObject obj)
    {
        if (obj != null)
        {
            UIFixTalkItem comp = obj.GetComponent<UIFixTalkItem>();
            if(comp != null)
            { 
                CSMessage reqMsg = new CSMessage();
                reqMsg.iCmd = 11063;
                reqMsg.csFightCommand = new CMD_FIGHT_COMMAND_CS();
                reqMsg.csFightCommand.iCommandId = (int)comp.mType;
                PBNetworkWrapper.SendData(reqMsg, false);
            }
        }

        this.OnEmojiEvent();
    }
    #endregion
}
