/*
 * Pops up a number with an animation: SetDisplay writes the value, restarts the Animator's
 * "Appear" state, slides the label in, and fades it from 0 to 1 alpha. One second later DisAppear
 * fades it back out.
 */
using UnityEngine;

public class WildOilAnimatonScript : MonoBehaviour
{
    public Animator mAnimator;
    public UILabel mLabelNum;
    public TweenPosition mTweenPos;
    public TweenAlpha mTweenAlpha;

    public void SetDisplay(int iNum)
    {
        mLabelNum.text = iNum.ToString();

        if (mAnimator != null)
		{
			// Restarts "Appear" on layer 0 from normalized time 0, so each call plays the
			// animation from its beginning.
			mAnimator.Play("Appear", 0, 0f);
            mAnimator.enabled = true;

            // The fade-out is scheduled only when an Animator is assigned. Without one, the number
            // stays faded in.
            this.Invoke("DisAppear", 1);
		}

        if (mTweenPos != null)
        {
            mTweenPos.ResetToBeginning();
            mTweenPos.PlayForward();
        }

        if (mTweenAlpha != null)
        {
            // The range is set on every call because DisAppear reverses it to 1 to 0.
            mTweenAlpha.from = 0;
            mTweenAlpha.to = 1;
            mTweenAlpha.ResetToBeginning();
            mTweenAlpha.PlayForward();
        }
    }

    //防止在打开界面的情况下 切前后台会导致消失的动画
    void DisAppear()
    {
        if (mTweenAlpha != null)
        {
            mTweenAlpha.from = 1;
            mTweenAlpha.to = 0;
            mTweenAlpha.ResetToBeginning();
            mTweenAlpha.PlayForward();
        }
    }

    //如果被删除
    private void OnDisable()
    {
        // Cancels the pending DisAppear, so a scheduled fade does not run after the object has
        // been disabled.
        this.CancelInvoke();
    }

    void OnDestroy()
    {
        this.CancelInvoke();
        mLabelNum = null;
        mAnimator = null;
        mTweenPos = null;
        mTweenAlpha = null;
    }
}
