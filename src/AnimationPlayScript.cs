/*
 * Counts iTime down by frame time, then once it drops below zero enables mAnimator on every frame,
 * which delays its playback.
 */
using UnityEngine;

public class AnimationPlayScript : MonoBehaviour
{
    public float iTime = 0f;

    public Animator mAnimator;

    void Update()
    {
        if (iTime < 0f)
        {
            if (mAnimator != null)
            {
                mAnimator.enabled = true;
            }

            return;
        }

        iTime -= Time.deltaTime;
    }

    void OnDestroy()
    {
        mAnimator = null;
    }
}
