/*
 * Drives one reward row of the invitation panel from a server achievement record. SetDisplay
 * stores the record and looks up its configuration entry by achievement ID. It then fills the
 * description, the remaining-count label, the reward amount, and either the claim button or the
 * status image. OnSetRewardCount can later refresh only the remaining count. The claim button
 * sends a reward request for the stored ID. PlayAnimation, called by the panel when a receive
 * event names this row's ID, replays the row animation and flies gold or diamond icons to the main
 * tab counters, chosen from the same '#'-separated reward string.
 */
using UnityEngine;
using System;


public class WildInvitationRewardItemScript : MonoBehaviour
{
    public UILabel GoldNum;
    public UILabel DiamondNum;
    public UILabel TaskName;
    public UILabel TaskProcess;
    public UIButton mGetBtn;
    public GameObject image;
    public GameObject mSingleObj;
    public Animator animator;
    /// <summary>
    /// Server record last passed to SetDisplay; it stays null until then, and the panel relies on
    /// that null to skip rows that were never filled.
    /// </summary>
    private GSProto.AchievementItem mData;
    /// <summary>
    /// Fixed cap used only for the remaining-count label, separate from the configured mMaxProgress
    /// of the achievement.
    /// </summary>
    private int mMaxProgress = 25;

    void Start()
    {

    }

    public void SetDisplay(GSProto.AchievementItem data)
    {
        mData = data;

        // Configuration lookup by ID; when it returns null, the labels, button and image keep
        // whatever they showed before, though mData has already been replaced.
        FenbeNex.AchievementItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(data.iAchievementID);

        if (item != null)
        {
            string descConent = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mAchievementDesID);

            if (descConent != null)
            {
                // The localized description is a format string whose {0} receives the configured
                // target, e.g. a target of 5 puts "5" in place of {0}.
                TaskName.text = string.Format(descConent, item.mMaxProgress);
            }

            OnSetRewardCount(data.iGetRewardCount);

            // The reward string is split on '#' and its third field is shown as the amount, so it
            // needs at least three fields; e.g. "a#2#50" shows 50.
            string[] reward = item.mReward.Split(new char[] { '#' });

            DiamondNum.text = reward[2];

            // The claim button is shown only when progress has reached the configured target and
            // the reward is not yet taken; in every other case the image is shown instead.
            if (mData.iCurProgress >= item.mMaxProgress)
            {  
                if (data.bGetReward == true)
                {
                    image.gameObject.SetActive(true);
                    mGetBtn.gameObject.SetActive(false);


                }
                else
                {
                    image.gameObject.SetActive(false);
                    mGetBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                image.gameObject.SetActive(true);
                mGetBtn.gameObject.SetActive(false);
            }
        }
    }


    public void OnSetRewardCount(int num)
    {
        // Remaining count is the fixed cap minus the given count, e.g. 25 - 3 gives 22; a count
        // above 25 gives a negative number.
        int maxnum = mMaxProgress - num;
        TaskProcess.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_REWARD_BY_REMAINING), maxnum);
    }

    public GSProto.AchievementItem GetAchievementItem()
    {
        return mData;
    }

    public void OnGetRewardClick()
    {
        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = localPlayer.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("data is null");
            return;
        }

        // Sends the claim for the ID stored by SetDisplay, so SetDisplay must have run on this row
        // first.
        playerSys.SendAchievementRewardRequest(mData.iAchievementID);
    }

    public void PlayAnimation()
    {
        if (animator != null)
        {
            animator.Play("SkillTree");
        }

        FenbeNex.AchievementItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(mData.iAchievementID);

        if (item != null)
        {
            string[] reward = item.mReward.Split(new char[] { '#' });
            // With up to three fields only the second field picks an animation: "1" flies gold,
            // "2" flies diamonds, any other value plays none. Strings with more than six fields
            // play nothing at all.
            if (reward.Length <= 3)
            {
                if (reward[1] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform,
                                                                               null, 150f, 50f, null);
                }
                else if (reward[1] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform,
                                                                                null, 150f, 50f, null);
                }
            }
            else if (reward.Length > 3 && reward.Length <= 6)
            {
                // Four to six fields are read as two reward groups: the second and fifth fields
                // each choose an animation on their own, so "a#1#10#b#2#5" flies both gold and
                // diamonds.
                if (reward[1] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform,
                                                                                 null, 150f, 50f, null);
                }
                else if (reward[1] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform,
                                                                                 null, 150f, 50f, null);
                }

                if (reward[4] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform,
                                                                                 null, 150f, 50f, null);
                }
                else if (reward[4] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform,
                                                                                 null, 150f, 50f, null);
                }
            }
        }
    }

    void OnDestroy()
    {
        // Releases every inspector-assigned and cached reference when the row is destroyed.
        GoldNum = null;
        DiamondNum = null;
        TaskName = null;
        TaskProcess = null;
        mGetBtn = null;
        image = null;
        mSingleObj = null;
        animator = null;
        mData = null;
    }
}
