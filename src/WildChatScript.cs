/*
 * Chat window body. SetDisplay shows the partner's name and opens UIChat for their UUID, and
 * HandleCloseEvent marks that partner's friend entry as read before closing through WildChatSgl.
 */
using UnityEngine;

using GSProto;


public class WildChatScript : MonoBehaviour
{
    public UILabel mTitleLabel;

    public UIChat mChat;

    string mUUID;
	
	public void SetDisplay(string strName, string strUUID)
    {
        mTitleLabel.text = strName;
        // Stored before the early returns, so closing still marks the matching entry read even
        // when the chat was not opened.
        mUUID = strUUID;

        Actor actor = GameManager.GetInstance().GetActor();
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

        mChat.Open(strUUID);
    }

    void OnDestroy()
    {
        mTitleLabel = null;
        mChat = null;
    }



    public void HandleCloseEvent()
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor != null)
        {
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
            if (playerSys != null && playerSys.mFightFriendItemDic.ContainsKey(mUUID))
            {
                playerSys.mFightFriendItemDic[mUUID].bIsRead = true;
            }
        }
        WildChatSgl.PopHidden();
    }


}
