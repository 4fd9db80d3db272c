/*
 * Shows the pre-battle panel. Open picks the task text for the current fight rule, then either
 * starts a per-second countdown or ends at once through ReadyFight. The countdown runs by
 * InvokeRepeating calling subTime, which shows each number with a scale tween and a sound, shows
 * the fight text at zero, and calls ReadyFight one tick later. ReadyFight stops the timer,
 * destroys the FightCountDownSgl singleton that owns this panel, and switches off the children of
 * the object that EnableBlock looks up by name.
 */
using UnityEngine;

public class FightCountDown : MonoBehaviour {

    public UILabel mCountDown;
    public UILabel mCountDownBG;

    public GameObject mTaskTitle;
    public UILabel mTaskContent;
    public UILabel mTaskBottom;
    public Animator mAnimator;
    public TweenScale mNumTween;
    public GameObject mStartBG;
    public GameObject mMaskBG;

    /// <summary>
    /// Seconds still to show. The value -1 means no countdown has started or it has finished. Open
    /// relies on a negative value to decide whether a zero remainSec should close the panel at
    /// once.
    /// </summary>
    private int countDown = -1;

	// Use this for initialization
	void Start () {
	}

    void OnDestroy()
    {
        mCountDown = null;
        mTaskTitle = null;
        mTaskContent = null;
        mAnimator = null;
        mNumTween = null;
    }

    /// <summary>
    /// 初始化按钮界面
    /// </summary>
    public void Open(int remainSec)
    {
        //task
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team)
        {
            // Each branch only sets label text. A rule with no branch leaves the task text as the
            // prefab or an earlier Open set it.
            mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_21);
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
        {
            // Boss fight sets a default text first, which is replaced by a side-specific text when
            // the local player is found.
            mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_21);
            TankActor actor = TankActorManager.GetLocalPlayer();
            if (actor != null)
            {
                if (actor.GetRoomSide() == GSProto.RoomSide.enRoomSide_Blue)
                {
                    mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_FIGHTMOD8);
                }
            else
            {
                    mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_FIGHTMOD7);
                }
            }
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense)
        {
			mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_19);
		} else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive) {
			mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_20);
		} else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight) {
			mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_22);
		} else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer) {
			mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_23);
		} else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) {
            mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_19);
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship)
        {
            // The championship player comes from a UUID held by LoginManager and may be the local
            // player or another one, so the nickname is read from the matching player base.
            TankActor pLocalTankActor = TankActorManager.GetPlayer(LMMonoSignleton<LoginManager>.GetInstance().mDIYMapPlayerUUID);
            string szPlayerName = string.Empty;
            if (pLocalTankActor != null)
            {

                if (pLocalTankActor.mLocalPlayer)
                {
                    szPlayerName = pLocalTankActor.GetLocalPlayerBase().strNickName;
                }
                else
                {
                    szPlayerName = pLocalTankActor.GetOtherPlayerBase().strNickName;
                }
                mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_19);
                // The bottom line is switched on only here, and nothing in this class switches it
                // off again.
                mTaskBottom.gameObject.SetActive(true);
                mTaskBottom.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_12), szPlayerName);
            }
            else
            {
                mTaskContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SKINNAME_19);
            }
        }

        //countdown
        if (remainSec > 0)
        {
            EnableBlock(true);
            gameObject.SetActive(true);
			mAnimator.Play("FightCountTitle", -1);

            countDown = remainSec;
		    // Earlier invokes are cleared first, so a second Open does not run two timers that
		    // would both decrement countDown.
		    CancelInvoke();
			// The first tick comes after 0.5 s and then one every second. With remainSec 3 the
			// panel shows 3, 2, 1 at 0.5, 1.5 and 2.5 s, shows the fight text at 3.5 s, and closes
			// at 4.5 s.
			InvokeRepeating("subTime", 0.5f, 1f);
        }
        else if(countDown<0)
        {
            // When no seconds are left, the panel closes only if no countdown is running. A zero
            // or negative remainSec that arrives during a countdown lets that countdown finish.
            ReadyFight();
        }
    }

    /// <summary>
    /// Sets every direct child of the named object active or inactive. If no such object exists,
    /// nothing happens.
    /// </summary>
    void EnableBlock(bool bBlock)
    {
        GameObject goLevel = GameObject.Find("zudang");
        if (goLevel != null)
        {
            for (int i = 0; i < goLevel.transform.childCount; i++)
            {
                goLevel.transform.GetChild(i).gameObject.SetActive(bBlock);
            }
        }
    }

	void subTime()
    {
        // countDown reaches -1 only after the zero tick, so this branch runs on the tick that
        // follows the fight text.
        if(countDown<0)
        {
			ReadyFight();
            return;
        }

        if (countDown > 0)
        {
            mCountDown.text = countDown.ToString();
            mCountDownBG.text = countDown.ToString();
            mStartBG.SetActive(false);
            mNumTween.to = new Vector3(1.5f, 1.5f, 1.5f);
            mNumTween.ResetToBeginning();
            mNumTween.PlayForward();
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_BATTLE_COUNTDOWN);
        }
        else
        {
            // Zero tick: the fight text is shown at a larger tween scale, the mask is hidden and
            // the start effect's particles play.
            mCountDown.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_FIGHT);
            mCountDownBG.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_FIGHT);
            mNumTween.to = new Vector3(2f, 2f, 2f);
            mMaskBG.SetActive(false);
            mStartBG.SetActive(true);
            mStartBG.transform.GetComponent<ParticleSystem>().Play();
            mNumTween.ResetToBeginning();
            mNumTween.PlayForward();
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_BATTLE_BEGIN);
        }        
        countDown--;
    }

    void ReadyFight()
    {
        // The timer is cancelled before the singleton is destroyed. Unity defers Object.Destroy to
        // the end of the frame, so EnableBlock(false) below still runs.
        CancelInvoke();
        FightCountDownSgl.Hidden();
        EnableBlock(false);
    }	
}
