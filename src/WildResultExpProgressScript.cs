/*
 * Animates the settlement experience bar and the level bar with InvokeRepeating. setValue steps a
 * running total experience by 1 per tick and turns it into level and in-level experience for
 * display. setLeveValue steps a level value up or down by 1 and shows it relative to a base value.
 * Each stops itself with CancelInvoke(). That call cancels every Invoke on this component, so
 * ending one animation also stops the other if both are running.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 野战结算经验条
/// </summary>
public class WildResultExpProgressScript : MonoBehaviour
{
    public UILabel mLabelLevel;
    public UILabel mLabelCurValue;
    public UILabel mLabelMaxValue;
    public UIProgressBar mProgressBar;
    public int mValiantPoint;
    public UILabel mLevelLabelCurValue;
    public UILabel mLevelLabelMaxValue;
    public UIProgressBar mLevelProgressBar;
    int mStartValue;
    int mEndValue;
    private int mStartLevelValue;
    private int mBeforeLevelValue;
    private int mEndLevelValue;
    private int mMaxLevelValue;
    //是否是升级动画
    private bool isUp;
    public void PlayAnimation(int iStartValue, int iEndValue)
    {
        mStartValue = iStartValue;
        mEndValue = iEndValue;
        int _iNumber = iEndValue - iStartValue;
        // The interval is 1 divided by the distance, so the whole count is scheduled over about
        // one second. Example: from 1300 to 1500, 201 ticks run about every 0.005 seconds, because
        // both ends are included.
        this.InvokeRepeating("setValue", 0, 1f / _iNumber);
    }

    void setValue()
    {
        if (mStartValue <= mEndValue)
        {
            //经验
            int[] _intgerInfo = LMMonoSignleton<PlayerFactory>.GetInstance().GetLevelAndCurExpByTotalExp(mStartValue);
            mLabelLevel.text = _intgerInfo[0].ToString();
			// Negative in-level experience is shown as 0 on the label, but the bar below uses the
			// raw value.
			mLabelCurValue.text = (_intgerInfo[1] <= 0 ? 0 : _intgerInfo[1]).ToString();
            int _iMaxValue = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(_intgerInfo[0]).mPlayerExp;
            mLabelMaxValue.text = _iMaxValue.ToString();
            mProgressBar.value = (float)_intgerInfo[1] / (float)_iMaxValue;
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_COIN, null);
            mStartValue++;
        }
        else
        {
            this.CancelInvoke();
        }
    }

    /// <summary>
    /// 播放升级动画+经验动画
    /// iCurExpValue 升级时当前的经验
    /// iMaxValue 升级时 经验的上限值
    /// iBeforeExp 升级前的经验
    /// 因为之后上面的经验需要进行1步一步的改变 当前剩余的经验值 需要从最初的经验上进行加载
    /// </summary>
    public void PlayLevelAnimation(int iOldCurExp, int iCurExpValue, int iMaxValue, int iBeforeExp)
    {
        mMaxLevelValue = iMaxValue;
        int _iNumber = iMaxValue - iCurExpValue;
        mStartLevelValue = iOldCurExp;
        mEndLevelValue = iCurExpValue;

        mBeforeLevelValue = iBeforeExp;

        // Equal values count as downward; setLeveValue then draws once and stops.
        if (iOldCurExp >= iCurExpValue)
        {
            isUp = false;
        }
        else
        {
            isUp = true;
        }

        // The step rate is at least 8 per second. A gap of 600 ticks every 1/600 second, while a
        // gap of 5 ticks every 1/8 second.
        this.InvokeRepeating("setLeveValue", 0, 1f / (_iNumber < 8 ? 8 : _iNumber));
    }

    void setLeveValue()
    {
        // Both figures are measured from the base experience. Example: base 200, max 1000, current
        // 500 shows 300 / 800 and a bar value of 0.375.
        float _CuCurExp =  mStartLevelValue - mBeforeLevelValue;
        float _CuTotalExp = mMaxLevelValue - mBeforeLevelValue;

        // The current value is drawn before it is stepped, so the first tick shows the start value
        // and the last tick shows the end value.
        mLevelLabelCurValue.text = _CuCurExp.ToString();
        mLevelLabelMaxValue.text = _CuTotalExp.ToString();
        mLevelProgressBar.value = Mathf.Clamp01(_CuCurExp / _CuTotalExp);
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_COIN, null);

        if (isUp)
        {
            if (mStartLevelValue < mEndLevelValue)
            {
                mStartLevelValue++;
            }
            else
            {
                this.CancelInvoke();
            }
        }
        else
        {
            if (mStartLevelValue > mEndLevelValue)
            {
                // Counting down stops at the end value or at 0, whichever comes first.
                if (mStartLevelValue > 0)
                {
                    mStartLevelValue--;
                }
                else
                {
                    this.CancelInvoke();
                }
            }
            else
            {
                this.CancelInvoke();
            }
        }
    }

    void OnDestroy()
    {
        this.CancelInvoke();
        mLabelLevel = null;
        mLabelCurValue = null;
        mLabelMaxValue = null;
        mProgressBar = null;
        mLevelLabelCurValue = null;
        mLevelLabelMaxValue = null;
        mLevelProgressBar = null;
    }
}
