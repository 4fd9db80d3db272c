/*
 * Shows one row of the social list: a head icon, a name and a cup count taken from row data. It
 * keeps the row's id, which is passed to the chat window together with the shown name when chat is
 * requested.
 */
using UnityEngine;
using GSProto;

public class WildSocialRecentItemScript : LMBaseCellScript
{

    public UITextureInfo mUITextureInfo;

    public UILabel mName;

    public UILabel mCubCount;

    private string mUUID;

    void Start()
    {

    }

    public void SetDisplay(RecentItemData itemData)
    {

        mUUID = itemData.mUUID;
        mUITextureInfo.SetDisplay( LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(itemData.mHeadIconID), true);
        mName.text = itemData.mName;
        mCubCount.text = itemData.mCubCount.ToString();
    }

    void OnDestroy()
    {
        mUITextureInfo = null;

        mName = null;

        mCubCount = null;

    }

    public void HandleChatEvent()
    {
        LMMonoSignleton<WildChatSgl>.GetInstance().Open(mName.text, mUUID);
    }
}
