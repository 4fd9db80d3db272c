/*
 * Reward popup that fills a fixed pool of item slots from a list of reward objects, sets its title
 * and description, and plays an opening animation. Open stores an optional callback. OnClose, also
 * reached through OnConfirm, pops the window and hands that callback the data of every slot that
 * is still visible.
 */
using FenbeNex;
using System.Collections.Generic;
using UnityEngine;

public class UIRewardsShowScript : MonoBehaviour
{

    /// <summary>
    /// 奖品区标题控件
    /// </summary>
    public UILabel mTitle;
    /// <summary>
    /// 奖品区文本控件
    /// </summary>
    public UILabel mDes;
    /// <summary>
    /// 奖品控件列表
    /// </summary>
    public GameItemScript[] mRewards;
    /// <summary>
    /// 动画
    /// </summary>
    public Animator mAnimator;

    public Transform mItemRoot;

    /// <summary>
    /// 操作回调
    /// <para></para>
    /// 操作事件会返回奖品区所有物品数据
    /// </summary>
    public RewardsOperaEvent mRewardsOperaEvent;

    void OnDestroy()
    {
        mTitle = null;
        mDes = null;
        for (int i = 0; i < mRewards.Length; i++)
        {
            mRewards[i] = null;
        }
        mRewards = null;
        mAnimator = null;
        mRewardsOperaEvent = null;

        mItemRoot = null;
    }

    /// <summary>
    /// /打开窗口
    /// </summary>
    /// <param name="rewards">显示奖励数据</param>
    /// <param name="title">窗口标题</param>
    /// <param name="des">信息描述文本</param>
    public void Open(List<object> rewards, string title = "", string des = "", RewardsOperaEvent operaEvent = null)
    {
        /// 设置窗口标题
        if (title.Equals(string.Empty))
        {
            // An empty title falls back to the localized default reward title; title must not be
            // null, because Equals is called on it.
            mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GETREWARDS);
        }
        else
        {
            mTitle.text = title;
        }
        mRewardsOperaEvent = operaEvent;
        mDes.text = des;
        /// 奖励数据为空时，自动关闭窗口
        if (rewards.Count <= 0)
        {
            Debug.LogWarning("空奖励");
            UIRewardsShowSgl.PopHidden();
            return;
        }
        /// 重置所有默认显示的奖品控件，隐藏
        for (int i = 0; i < mRewards.Length; i++)
        {
            // Every slot is hidden first, so slots left over from a previous Open do not stay
            // visible.
            mRewards[i].gameObject.SetActive(false);
        }
        /// 检测显示的奖励是否超过可控件数
        if (rewards.Count > mRewards.Length)
        {
            Debug.LogWarning("奖品数量超过显示上限");
        }
        /// 显示奖品
        for (int i = 0, rmc = Mathf.Min(mRewards.Length, rewards.Count); i < rmc; i++)
        {
            // Only min(slot count, reward count) entries are shown, so with 5 rewards and 4 slots
            // the fifth reward is dropped.
            mRewards[i].gameObject.SetActive(true);
            mRewards[i].SetDisplay(rewards[i], false);

			// The item root moves left by 75 for each shown item and ends at -75 times (shown
			// count - 1); for example, three rewards leave it at x = -150.
			mItemRoot.localPosition = new Vector3(-75 * i, 0,0);
        }

        if (mAnimator != null)
        {
            mAnimator.Play("OpenWindow", -1);
        }
    }

    /// <summary>
    /// 关闭事件
    /// </summary>
    public void OnClose()
    {
        UIRewardsShowSgl.PopHidden();
        if (mRewardsOperaEvent != null)
        {
            // Only active slots are collected, which after Open are the first min(slot count,
            // reward count) slots.
            List<object> showRewards = new List<object>();
            for (int i = 0; i < mRewards.Length; i++)
            {
                if (mRewards[i].gameObject.activeSelf)
                    showRewards.Add(mRewards[i].GetData());
            }
            mRewardsOperaEvent(showRewards);
        }
    }

    /// <summary>
    /// 确定事件
    /// <para></para>
    /// 关闭窗口并传出奖品列表
    /// </summary>
    public void OnConfirm()
    {
       

        OnClose();
    }
}
