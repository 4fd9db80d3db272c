/*
 * Plays a click marker at a world position. One of two child objects is shown depending on whether
 * the click fired, and the scale and alpha tweens are rewound and replayed.
 */
using UnityEngine;

public class UIClick : MonoBehaviour
{
    public GameObject mClick;
    public GameObject mClickMask;

    public TweenScale mTweenScale;
    public TweenAlpha mTweenAlpha;

    void OnDestroy()
    {
        mClick = null;
        mClickMask = null;

        mTweenScale = null;
        mTweenAlpha = null;
    }

    public void ShowClick(bool bFire, Vector3 pos)
    {
			transform.position = pos;

        // A true bFire shows mClick and hides mClickMask, and false does the reverse; null
        // references are skipped.
        if (bFire)
        {
            if (mClick != null)
            {
                mClick.SetActive(true);
            }

            if (mClickMask != null)
            {
                mClickMask.SetActive(false);
            }
        }
        else
        {
            if (mClick != null)
            {
                mClick.SetActive(false);
            }

            if (mClickMask != null)
            {
                mClickMask.SetActive(true);
            }
        }
        // Both tweens are reset before either plays, so each replay starts from its first frame.
        if (mTweenScale != null)
        {
            mTweenScale.ResetToBeginning();
        }

        if (mTweenAlpha != null)
        {
            mTweenAlpha.ResetToBeginning();
        }

        if (mTweenAlpha != null)
        {
            mTweenAlpha.Play();
        }

        if (mTweenScale != null)
        {
            mTweenScale.Play();
        }
    }
}
