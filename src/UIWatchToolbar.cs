/*
 * Runs the message toolbar during playback. It toggles the toolbar and its two pop-ups, the
 * shortcut menu and the history panel, and the two pop-ups close each other. Typed messages pass
 * an empty check, a segment limit and a reserved-word check before being sent as command 11005.
 * Clicked shortcut entries are sent with the same command.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIWatchToolbar : MonoBehaviour
{
    public GameObject mToolbar;

    public GameObject mClose;

    public UIWatchMenuNotice mWatchMenuNotice;

    public UIInput mInput;

    public UILabel mNotice;

    public GameObject mOrgInputText;

    public UIWatchDMHistory mUIWatchDMHistory;

    private bool mHistory = false;

    private string mInputCache = null;

    private void OnDestroy()
    {
        mToolbar = null;

        mClose = null;

        mWatchMenuNotice = null;

        mInput = null;

        mNotice = null;

        mOrgInputText = null;

        mUIWatchDMHistory = null;
    }

    /// <summary>
    /// Closes both pop-ups, then toggles the toolbar. mClose is rotated to 180 around z when hiding
    /// and to 1 when showing.
    /// </summary>
    public void OnCloseEvent()
    {
        if (mWatchMenuNotice.gameObject.activeSelf)
        {
            mWatchMenuNotice.gameObject.SetActive(false);
        }
        if (mUIWatchDMHistory.gameObject.activeSelf)
        {
            mUIWatchDMHistory.gameObject.SetActive(false);
        }
        if (mToolbar.activeSelf)
        {
            mClose.transform.localRotation = Quaternion.Euler(mClose.transform.localRotation.x, mClose.transform.localRotation.y, 180);
            mToolbar.SetActive(false);
        }
        else
        {
            mClose.transform.localRotation = Quaternion.Euler(mClose.transform.localRotation.x, mClose.transform.localRotation.y, 1);
            mToolbar.SetActive(true);
        }
    }

    public bool IsWatchDM()
    {
        if (mToolbar != null)
        {
            return mToolbar.activeSelf;
        }
        return false;
    }

    /// <summary>
    /// Sends a CSMessage with command 11003 and no payload.
    /// </summary>
    public void OnBackEvent()
    {
        GSProto.CSMessage MsgCSExitPlayBack = new GSProto.CSMessage();
        MsgCSExitPlayBack.iCmd = 11003;
        PBNetworkWrapper.SendData(MsgCSExitPlayBack, false);
    }

    public void OnInputChangeEvent()
    {
        // Editing the input hides the reserved-word notice set by OnSendEvent and restores
        // mOrgInputText.
        mNotice.gameObject.SetActive(false);
        if (!mOrgInputText.activeSelf)
        {
            mOrgInputText.SetActive(true);
        }
    }

    public void OnSendEvent()
    {
        string input = null;
        if (mInput != null)
        {
            input = mInput.value;
        }

        // The checks run in order: empty input, segment limit, then reserved words. Each failure
        // shows feedback and returns before anything is sent.
        if (input == null || (input != null && input.Length == 0))
        {
            LMMonoSignleton<UIBattle>.GetInstance().ShowMacthTips(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_INPUT_TIPS_1));
            return;
        }

        Actor pPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pPlayer != null)
        {
            PlayInfoData playData = pPlayer.GetPlayInfoData();
            if (playData != null)
            {
                int curSegmentId = playData.mSegmentID;
                // int.Parse throws if the configured global value is not an integer.
                int vsSegment = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_JUNXIAN_LIMIT));
                if (curSegmentId < vsSegment)
                {
                    LMMonoSignleton<UIBattle>.GetInstance().ShowMacthTips(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_INPUT_TIPS_3));
                    return;
                }
            }
        }

        if (input != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(input))
        {
            string key = LMMonoSignleton<ReservedWordsManager>.GetInstance().GetKey(input);
            // Every occurrence of the key is wrapped in a color tag and shown in place of
            // mOrgInputText. The input is not cleared, so it can still be edited.
            mNotice.text = input.Replace(key, "[FF0033]" + key + "[-]");
            mOrgInputText.SetActive(false);
            mNotice.gameObject.SetActive(true);
            return;
        }

        // The text travels in csSendDanmu.strMsg, and OnItemClickEvent builds the same message.
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = 11005;
        msg.csSendDanmu = new GSProto.CMD_SEND_DANMU_CS();
        msg.csSendDanmu.strMsg = input;
        PBNetworkWrapper.SendData(msg, false);

        mInputCache = input;

        // The input is cleared only on this sending path. The text is also stored in UIBattle's
        // mSendCache.
        mInput.value = string.Empty;

        LMMonoSignleton<UIBattle>.GetInstance().mSendCache = input;
    }

    public void OnHistoryEvent()
    {
        // The shortcut menu is closed first, so the two pop-ups are never open together.
        if (mWatchMenuNotice.gameObject.activeSelf)
        {
            mWatchMenuNotice.gameObject.SetActive(false);
        }

        if (mUIWatchDMHistory.gameObject.activeSelf)
        {
            mUIWatchDMHistory.gameObject.SetActive(false);
        }
        else
        {
            List<DMData> itemList = new List<DMData>();

            // Message items are converted to DMData, and iSex is left at 0. An empty list keeps
            // the panel hidden.
            List<GSProto.DanmuMsgItem> list = LMMonoSignleton<UIBattle>.GetInstance().GetDanmuMsgItemList();
            for (int i = 0; i < list.Count; i++)
            {
                DMData data = new DMData();
                data.mUUID = list[i].strUUID;
                data.mName = list[i].strNickName;
                data.mContent = list[i].strMessage;
                itemList.Add(data);
            }

            mUIWatchDMHistory.SetDisplay(itemList);
        }
    }

    public void OnShortcutEvent()
    {
        // Closes the history panel. An open shortcut menu is then closed, and a closed one is
        // filled with the seven localized texts in non-history mode.
        if (mUIWatchDMHistory.gameObject.activeSelf)
        {
            mUIWatchDMHistory.gameObject.SetActive(false);
        }

        if (mWatchMenuNotice.gameObject.activeSelf && !mHistory)
        {
            mWatchMenuNotice.gameObject.SetActive(false);
        }
        else
        {
            List<string> itemList = new List<string>();
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_0));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_1));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_2));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_3));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_4));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_5));
            itemList.Add(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_6));
            mHistory = false;
            if (mWatchMenuNotice != null)
            {
                mWatchMenuNotice.SetDisplay(itemList, false);
            }
        }
    }

    public void OnItemClickEvent(GameObject obj)
    {
        if (obj != null)
        {
            UIWatchMenuNoticeItem temp = obj.GetComponent<UIWatchMenuNoticeItem>();
            if (temp != null)
            {
                // An item in history mode whose border is hidden is ignored, and the menu stays
                // open.
                if (temp.IsHistory() && temp.IsLast())
                {
                    return;
                }

                string input = temp.GetText();
                // Only the empty check applies here. The segment and reserved-word checks of
                // OnSendEvent are not run.
                if (input != null && input.Length > 0)
                {
                    GSProto.CSMessage msg = new GSProto.CSMessage();
                    msg.iCmd = 11005;
                    msg.csSendDanmu = new GSProto.CMD_SEND_DANMU_CS();
                    msg.csSendDanmu.strMsg = input;
                    PBNetworkWrapper.SendData(msg, false);

                    mInputCache = input;
                }

                if (mWatchMenuNotice != null)
                {
                    // The menu closes whether or not any text was sent.
                    mWatchMenuNotice.gameObject.SetActive(false);
                }
            }
        }
    }
}
