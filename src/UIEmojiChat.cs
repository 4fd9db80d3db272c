/*
 * Shows or hides an emoji panel. When an emoji button is clicked, it sends an emotion command
 * whose ID is parsed from the button's object name, then closes the panel after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using FenbeNex;
using GSProto;

public class UIEmojiChat : MonoBehaviour {
    public GameObject mEmojiChat;

    public void OnShowEmojiChatEvent()
    {
        if (mEmojiChat.activeSelf)
        {
            mEmojiChat.SetActive(false);
        }
        else
        {
            mEmojiChat.SetActive(true);
        }
    }

    public void OnShowEmojiEvent(GameObject obj)
    {
        if (obj != null)
        {
            // The clicked object's name must be a decimal integer, or int.Parse throws before the
            // message is sent and before the close coroutine starts.
            int iType = int.Parse(obj.name);
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_EMOTION;
            msg.emotion = new CMD_EMOTION_CS();
            msg.emotion.iMotionID = iType;
            PBNetworkWrapper.SendData(msg);
        }
        StartCoroutine(WaitCloseTime(0.2f));
    }

    IEnumerator WaitCloseTime(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        mEmojiChat.SetActive(false);
    }
}
