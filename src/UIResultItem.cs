/*
 * Fills one row of the match-result list with one player's entry: a top badge, a tank-skin
 * portrait, the name, kill, death and assist counts, an optional legion message and rank, and
 * buttons to vote for the player or send a friend request. SetDisplay must run first, because it
 * stores the entry in mData, and OnZan and OnAddFriend read the player's UUID from it. The voted
 * and request-sent states are read from and written to the UIResultSgl singleton, which passes
 * them to the UIResultV2 component on its screen, so a row rebuilt later shows what was already
 * done. The local player is found by comparing the entry's UUID with the "UserUUID" player
 * preference.
 */
using System;
using UnityEngine;

/// <summary>
/// 结算结果对战玩家数据项
/// </summary>
public class UIResultItem : MonoBehaviour
{
    /// <summary>
    /// MVP / 占领标记
    /// </summary>
    public UISprite mTop;

    /// <summary>
    /// 头像
    /// </summary>
    public UITextureInfo mHead;

    /// <summary>
    /// 玩家名称
    /// </summary>
    public UILabel mName;

    /// <summary>
    /// 击杀数
    /// </summary>
    public UILabel mKillCount;

    /// <summary>
    /// 死亡数
    /// </summary>
    public UILabel mDeadCount;

    /// <summary>
    /// 助攻数
    /// </summary>
    public UILabel mAssCount;

    /// <summary>
    /// 赞
    /// </summary>
    public UIButton mZan;

    /// <summary>
    /// 加好友
    /// </summary>
    public UIButton mFriend;

    /// <summary>
    /// 军团章提示
    /// </summary>
    public UILabel mLegionary;

    /// <summary>
    /// 排名
    /// </summary>
    public UISprite mRank;

    /// <summary>
    /// 排名文字
    /// </summary>
    public UILabel mRankDes;

    /// <summary>
    /// Set by SetDisplay; OnZan and OnAddFriend read its strUUID, so they depend on SetDisplay
    /// having run for this row.
    /// </summary>
    public GSProto.GameMemberList mData;

    private void OnDestroy()
    {
        mTop = null;
        mHead = null;
        mName = null;
        mKillCount = null;
        mDeadCount = null;
        mAssCount = null;
        mZan = null;
        mFriend = null;
        mLegionary = null;
        mData = null;
        mRank = null;
        mRankDes = null;
    }

    /// <summary>
    /// 设置显示信息
    /// </summary>
    /// <param name="data"></param>
    /// <param name="rule">比赛规则</param>
    /// <param name="maxKill">最大击杀数</param>
    /// <param name="isMyFriend">是否已是好友</param>
    public void SetDisplay(GSProto.GameMemberList data, GSProto.RoomGameRule rule, int maxKill = 0, bool isMyFriend = true)
    {
        mData = data;

        // MVP takes precedence: if both bMVP and bHoldKing are set, the first sprite is shown;
        // with neither set, the badge is hidden and its sprite name is cleared.
        if (data.bMVP)
        {
            mTop.gameObject.SetActive(true);
            mTop.spriteName = "js_ico1";
        }
        else if (data.bHoldKing)
        {
            mTop.gameObject.SetActive(true);
            mTop.spriteName = "js_ico2";
        }
        else
        {
            mTop.gameObject.SetActive(false);
            mTop.spriteName = string.Empty;
        }

        // A skin ID of 0 means the tank's default skin, found through the tank ID; if the tank or
        // skin lookup returns null, skinItem stays null and the portrait keeps whatever it showed
        // before.
        FenbeNex.TankSkinItem skinItem = null;
        if (data.iTankSkinId == 0)
        {
            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.iTankID);
            if (tankItem != null)
            {
                skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(tankItem.mTankDefaultSkinID);

            }
        }
        else
        {
            skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(data.iTankSkinId);
        }
        if (skinItem != null)
        {
            mHead.SetDisplay(skinItem.mUIArtName);
        }
        // The local player's name gets a colour prefix from GameTool and the closing "[-]", which
        // ends an NGUI colour run, so only this name is tinted.
        if (data.strUUID.Equals(PlayerPrefs.GetString("UserUUID", string.Empty)))
        {
            mName.text = LMMonoSignleton<GameTool>.GetInstance().GetColorStr(enGameColor.enGameColor_10) + data.strPlayerName + "[-]";
        }
        else
        {
            mName.text = data.strPlayerName;
        }
        mKillCount.text = data.iKillCount.ToString();
        mDeadCount.text = data.iDeadCount.ToString();
        mAssCount.text = data.iAssistantCount.ToString();
        // mLegionary is optional on the row; when present it is shown only on the local player's
        // row and hidden on every other row.
        if (mLegionary != null)
        {
            if (data.strUUID.Equals(PlayerPrefs.GetString("UserUUID", string.Empty)))
            {
                mLegionary.gameObject.SetActive(true);
                // The threshold is a global config entry's mValue1 read with int.Parse, which
                // throws if that text is not an integer; e.g. with a threshold of 5, maxKill 6
                // shows UIKill's text and maxKill 4 leaves the label visible but empty.
                if (maxKill >= int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_GLOBAL_RESULT_LIMIT).mValue1))
                {
                    mLegionary.text = UIKill.GetKillContent(maxKill, false);
                }
                else
                {
                    mLegionary.text = string.Empty;
                }
            }
            else
            {
                mLegionary.gameObject.SetActive(false);
            }

        }
        //是否我赞过的
        if (data.strUUID.Equals(PlayerPrefs.GetString("UserUUID", string.Empty)))
        {
            // The local player's own row offers neither a vote nor a friend request.
            mZan.gameObject.SetActive(false);
            mFriend.gameObject.SetActive(false);
        }
        else
        {
            mZan.gameObject.SetActive(true);
            // A recorded vote disables the collider so the button can't be pressed again and
            // switches to the same sprite that OnZan sets.
            if (LMMonoSignleton<UIResultSgl>.GetInstance().IsZan(data.strUUID))
            {
                mZan.GetComponent<BoxCollider>().enabled = false;
                mZan.GetComponent<UISprite>().spriteName = "js_anniu10";
            }
            else
            {
                mZan.GetComponent<BoxCollider>().enabled = true;
                mZan.GetComponent<UISprite>().spriteName = "js_anniu9";
            }

            //是否已是好友或已发送过好友请求
            if (isMyFriend)
            {
                // The friend button appears only when isMyFriend is false and no request is
                // recorded for this UUID; the default of true keeps it hidden.
                mFriend.gameObject.SetActive(false);
            }
            else if (LMMonoSignleton<UIResultSgl>.GetInstance().IsSendFriedReq(data.strUUID))
            {
                mFriend.gameObject.SetActive(false);
            }
            else
            {
                mFriend.gameObject.SetActive(true);
            }
        }


        // The rank is shown for the Misc, Survive and StarFight rules and hidden for the listed
        // team-style rules; any other rule logs an error and leaves mRank as it was. mRankDes is
        // used whenever mRank is present.
        switch (rule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    //如果是躲避赛则显示排名
                    if (mRank != null)
                    {
                        mRank.gameObject.SetActive(true);
                        mRankDes.text = data.iRank.ToString();
                    }                    
                }
                break;
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    //正常结算隐藏排名
                    if (mRank != null)
                    {
                        mRank.gameObject.SetActive(false);
                    }
                }
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }

    /// <summary>
    /// 赞
    /// </summary>
    public void OnZan()
    {
        // Command 11065 carries only the UUID of the player being voted for.
        GSProto.CSMessage message = new GSProto.CSMessage();
        message.iCmd = 11065;
        message.csGameFinishVote = new GSProto.CMD_GAME_FINISH_VOTE_CS();
        message.csGameFinishVote.strUUID = mData.strUUID;

        PBNetworkWrapper.SendData(message, false);

        //赞
        mZan.GetComponent<BoxCollider>().enabled = false;
        // The button is locked and the vote recorded right after sending, without waiting for a
        // reply, so a later SetDisplay finds it through IsZan.
        mZan.GetComponent<UISprite>().spriteName = "js_anniu10";
        //记录
        LMMonoSignleton<UIResultSgl>.GetInstance().SetZan(mData.strUUID, true);
    }

    /// <summary>
    /// 加好友
    /// </summary>
    public void OnAddFriend()
    {
        // After the request is sent, the button is hidden and the UUID recorded, so IsSendFriedReq
        // keeps it hidden when rows are set again.
        LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<PlayerSystem>().SendFollowRequest(mData.strUUID, true);
        mFriend.gameObject.SetActive(false);
        //记录
        LMMonoSignleton<UIResultSgl>.GetInstance().SetSendFriedReq(mData.strUUID, true);
    }
}
