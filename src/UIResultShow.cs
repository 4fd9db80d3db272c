/*
 * Shows a short victory, defeat or game-over banner when a match ends, then closes itself. Open
 * sets the login state to the result state, hides the "Input" object, picks one banner by game
 * rule and result, sets the matching Animator bool, plays a sound, and starts a countdown that
 * ticks once a second. When the countdown reaches zero, SubTime calls UIResultShowSgl.PopHidden,
 * which destroys that singleton; its OnDestroy then destroys this screen.
 */
using UnityEngine;
using LMMsg = GSProto;

/// <summary>
/// 比赛结算界面
/// 胜利or失败or躲避赛 结束
/// 显长3秒动画
/// </summary>
public class UIResultShow : MonoBehaviour
{
    /// <summary>
    /// Vec, Def and Over are the victory, defeat and game-over banners; at most one is active after
    /// Open.
    /// </summary>
    public GameObject Vec;

    public GameObject Def;

    public GameObject Over;

    private LMMsg.CMD_GAME_FINISH_SC mData;

    /// <summary>
    /// 剩余显示时间
    /// </summary>
    private int waitSec = 3;

    private void OnDestroy()
    {
        Vec = null;
        Def = null;
        mData = null;
        Over = null;
    }
    /// <summary>
    /// 保存数据
    /// </summary>
    /// <param name="data"></param>
    public void Open(LMMsg.CMD_GAME_FINISH_SC data)
    {
        //状态修改
        LMMonoSignleton<LoginManager>.GetInstance().ResetStandInfo();
        LMMonoSignleton<LoginManager>.GetInstance().SetLoginState(enLoginState.enLoginState_Result);

        //屏蔽主界面
        GameObject input = GameObject.Find("Input");
        if (input != null)
        {
            input.SetActive(false);
        }

        mData = data;

        //部落模式的结算结果 需要特殊处理 排名第一的胜利 剩下都是失败 策划定的规则
        if (mData.result.iGameRule == 2)
        {
            // For rule value 2 the result is replaced based on rank: rank 1 becomes 0 and any
            // other rank becomes 2. data and mData are the same object, so the caller's message
            // changes too, and the switch below reads the new value.
            if (mData.result.iRank == 1)
            {
                data.result.iGameResult = 0;
            }
            else
            {
                data.result.iGameResult = 2;
            }
        }

        // All banners are hidden first, so a reused screen doesn't keep an earlier one.
        Vec.gameObject.SetActive(false);
        Def.gameObject.SetActive(false);
        Over.gameObject.SetActive(false);

        //区分类型
        switch ((GSProto.RoomGameRule)(data.result.iGameRule))
        {
            case LMMsg.RoomGameRule.enRoomGameRule_Team:
            case LMMsg.RoomGameRule.enRoomGameRule_OnePKOne:
            case LMMsg.RoomGameRule.enRoomGameRule_Championship:
            case LMMsg.RoomGameRule.enRoomGameRule_Defense:
            case LMMsg.RoomGameRule.enRoomGameRule_BossFight:
            case LMMsg.RoomGameRule.enRoomGameRule_Soccer:
            case LMMsg.RoomGameRule.enRoomGameRule_DIYChampionship:
            case LMMsg.RoomGameRule.enRoomGameRule_Commander:
                //分胜利失败
                switch ((LMMsg.enGameResule)(data.result.iGameResult))
                {
                    case LMMsg.enGameResule.enGameResule_Win:
                        Vec.gameObject.SetActive(true);
                        gameObject.GetComponent<Animator>().SetBool("ResultShowVicAnim", true);
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_VICTORY);
                        break;
                    case LMMsg.enGameResule.enGameResule_Fail:
                        Def.gameObject.SetActive(true);
                        gameObject.GetComponent<Animator>().SetBool("ResultShowDefAnim", true);
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_DEFEAT);
                        break;
                    default:
                        Debug.LogError("未知类型");
                        break;
                }
                break;
            // For these rules the result value is ignored and game over is always shown.
            case LMMsg.RoomGameRule.enRoomGameRule_Misc:
            case LMMsg.RoomGameRule.enRoomGameRule_Survive:
            case LMMsg.RoomGameRule.enRoomGameRule_StarFight:
                //直接显示GameOver
                Over.gameObject.SetActive(true);
                gameObject.GetComponent<Animator>().SetBool("ResultShowOverAnim", true);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_GAMEOVER);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        //倒计时x秒实现自动退出逻辑
        InvokeRepeating("SubTime", 0.0f, 1.0f);
    }

    /// <summary>
    /// Called once a second with no initial delay: waitSec goes 3→2 at once, 2→1 after one second
    /// and 1→0 after two, and PopHidden is called on that third tick.
    /// </summary>
    private void SubTime()
    {
        if (waitSec > 0)
        {
            waitSec--;
        }
        if (waitSec <= 0)
        {
            UIResultShowSgl.PopHidden();
        }
    }

    /// <summary>
    /// 点击结算界面
    /// </summary>
    public void OnClickEvent()
    {
    }
}
