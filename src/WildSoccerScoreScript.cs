/*
 * Shows the two team scores: red goes to the right label and blue to the left. When a call marks a
 * goal, the matching rotation tween restarts from the beginning, along with any TweenScale on the
 * same object. Otherwise only the text changes.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildSoccerScoreScript : MonoBehaviour
{
    public UILabel mLabelLeft;
    public UILabel mLabelRight;

    public TweenRotation mTweenLeft;
    public TweenRotation mTweenRight;

    public void SetRedScore(int iRedScore, bool bIsGoal)
    {
        mLabelRight.text = iRedScore.ToString();
        if (bIsGoal)
        {
            mTweenRight.enabled = true;
            // Resetting before playing lets a second goal restart the animation even if the
            // previous one has not finished.
            mTweenRight.ResetToBeginning();
            mTweenRight.PlayForward();

            TweenScale scale = mTweenRight.GetComponent<TweenScale>();
            if (scale != null)
            {
                scale.enabled = true;
                scale.ResetToBeginning();
                scale.PlayForward();
            }
        }
    }

    public void SetBlueScore(int iBlueScore, bool bIsGoal)
    {
        mLabelLeft.text = iBlueScore.ToString();
        if (bIsGoal)
        {
            mTweenLeft.enabled = true;
            mTweenLeft.ResetToBeginning();
            mTweenLeft.PlayForward();

            TweenScale scale = mTweenLeft.GetComponent<TweenScale>();
            if (scale != null)
            {
                scale.enabled = true;
                scale.ResetToBeginning();
                scale.PlayForward();
            }
        }
    }

    void OnDestroy()
    {
        mLabelLeft = null;
        mLabelRight = null;
        mTweenLeft = null;
        mTweenRight = null;
    }
}
