/*
 * Fills one friend-invite grid cell. With player data it shows the background, hides the mask, and
 * sets the portrait icon from the portrait ID and the level text. With null data it hides the
 * background and shows the mask, leaving an empty slot.
 */
using UnityEngine;

/// <summary>
///  邀请好友信息
/// </summary>
public class WildInvitationFriendItemScript : LMBaseCellScript
{
    /// <summary>
    /// 头像信息
    /// </summary>
    public UITextureInfo mTextureInfo;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel mLevel;
    public GameObject BG;
    public GameObject Mask;
    

    public void SetDisPlay(PlayInfoData data)
    {
        if (data != null)
        {
            BG.SetActive(true); Mask.SetActive(false);
            mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.mPortraitID), false, null); mLevel.text = data.mPlayerLevel.ToString();
        }
        else
        { BG.SetActive(false); Mask.SetActive(true); }
        
    }

    public void OnInvitationFriendItemClick()
    {
    }

    void OnDestroy()
    {
        base.OnDestroy();
       
    }
}
