/*
 * Defines the data kept for one player slot in a room, along with a slot view. When given null,
 * the view's SetDisplay hides the owned group and shows the unlocked-slot group. OnDestroy drops
 * all serialized references.
 */
using UnityEngine;

/// <summary>
/// Per-player entry: an identifier, a display name and a ready flag.
/// </summary>
public class WildRoomHeroData
{
    public string mUUID;
    public string mPlayerName;
    public bool bIsReady;
}

public class WildRoomHeroItemScript : MonoBehaviour {

    public GameObject mOwnObj;
    public GameObject mUnLockObj;

    public GameObject mReadyLabelObj;           //其他玩家的已准备按钮
    public GameObject mReadyObj;                //自己准备按钮


    public UISprite mQuityBorder;
    public UILabel mLabelHeroName;
    public UILabel mPropertyUpNum;
    public UILabel mLabelCapNum;
    public UILabel mLabelLevelNum;
    public UIProgressBar mProgressBar;
    public UILabel mPlayerName;
    public UITextureInfo mTextureInfo;

    public GameObject mRoomLeaderObj;

    public void SetDisplay(WildRoomHeroData data)
    {
        if (data != null)
        { 
       
        }
        else
        {
            // A null entry is treated as an empty slot.
            mOwnObj.SetActive(false);
            mUnLockObj.SetActive(true);
        }
    }

    void OnDestroy()
    {
        mOwnObj = null;
        mUnLockObj = null;

        mReadyLabelObj = null;
        mReadyObj = null;

        mQuityBorder = null;
        mLabelHeroName = null;
        mPropertyUpNum = null;
        mLabelCapNum = null;
        mLabelLevelNum = null;
        mProgressBar = null;
        mPlayerName = null;
        mTextureInfo = null;
        mRoomLeaderObj = null;
    }
}
