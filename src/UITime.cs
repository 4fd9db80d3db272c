/*
 * Shows a match clock as m:ss. The clock counts down or up depending on the current fight rule,
 * and for survive matches it is hidden instead. StartTime sets the starting seconds and schedules
 * UpdateTime once a second with InvokeRepeating. Each tick changes mFixTime and re-renders it
 * through GetTime. A countdown stops at zero and pulses the label during its last fifteen seconds.
 * OnDestroy cancels the schedule.
 */
using UnityEngine;

public class UITime : MonoBehaviour
{
    public UILabel mTime;
    /// <summary>
    /// The seconds currently shown. It falls while counting down and rises while counting up.
    /// </summary>
    private int mFixTime;
    /// <summary>
    /// True means count up. Rules that StartTime does not name keep the previous value.
    /// </summary>
    private bool mAdd;
    void OnDestroy()
    {
        base.CancelInvoke();
        mTime = null;
    }

    void Start()
    {

    }

    /// <summary>
    /// The string is built from mFixTime. For example, 125 gives min 2 and sec 5, which renders as
    /// "2:05". Zero or negative values go to the second branch, where 0 renders as "0:00".
    /// </summary>
    public string GetTime(int iTime)
    {
        string strTime = null;
        int min = 0;
        int sec = 0;
        if (mFixTime > 0)
        {
            min = mFixTime / 60;
            sec = mFixTime - min * 60;
            if (sec >= 10)
            {
                strTime = min + ":" + sec;
            }
            else
            {
                strTime = min + ":0" + sec;
            }
        }
        else
        {
            sec = mFixTime;
            if (sec >= 10)
            {
                strTime = "0:" + sec;
            }
            else
            {
                strTime = "0:0" + sec;
            }
        }

        return strTime;
    }

    public void StartTime(int iTime)
    {
        // Seven team-style rules count down, survive hides the clock without starting it, and boss
        // fight counts up.
        if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team) || (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense) || (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship) || (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight))
        {
            mAdd = false;
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive)
        {
            if (this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
            return;
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
        {
            mAdd = true;
        }

        gameObject.SetActive(true);
        mFixTime = iTime;
        mTime.text = GetTime(mFixTime);

        // Any earlier schedule is cancelled first, so restarting never runs two timers. The first
        // tick is scheduled with zero delay.
        CancelInvoke();
        InvokeRepeating("UpdateTime",0, 1);
    }

    void UpdateTime()
    {
        if (!mAdd)
        {
            // Counting down from 1 shows "0:00" and cancels on the same tick. A start value of 0
            // or less cancels at once.
            if (mFixTime > 0)
            {
                mFixTime--;
                mTime.text = GetTime(mFixTime);
                if (mFixTime <= 0)
                {
                    CancelInvoke();
                }
            }
            else
            {
                CancelInvoke();
                mTime.text = GetTime(mFixTime);
            }

            // Below 15 seconds, every tick restarts the colour and scale tweens. This includes the
            // tick that reaches zero, because it runs after the cancel.
            if (mFixTime < 15)
            {
                TweenColor tweenColor = mTime.GetComponent<TweenColor>();
                if (tweenColor != null)
                {
                    tweenColor.ResetToBeginning();
                    tweenColor.PlayForward();
                }
                TweenScale tweenScale = mTime.GetComponent<TweenScale>();
                if (tweenScale != null)
                {
                    tweenScale.ResetToBeginning();
                    tweenScale.PlayForward();
                }
            }
        }
        else
        {
            // Counting up has no limit and is never cancelled here.
            mFixTime++;
            mTime.text = GetTime(mFixTime);
        }
    }
}
