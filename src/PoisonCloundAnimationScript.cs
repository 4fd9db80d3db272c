/*
 * Shows a poison-cloud effect: Play turns on the cloud object and then, once a second, turns on
 * the first animator and one picked at random, stopping the timer once all animators are active.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoisonCloundAnimationScript : MonoBehaviour
{
    public GameObject mPoisonCloundObj;             //毒云
    public Animator[] mAnimators;                   //所有动画

    private List<TankActor> mUVTransform = new List<TankActor>();  //以记录的预制体(uv坐标进入)

    void Start()
    {
        for(int i = 0; i < mAnimators.Length; ++i)
        {
            // Every animator starts inactive so that PlayAnimators can turn them on one at a time.
            mAnimators[i].gameObject.SetActive(false);
        }
    }

    /**
     * 播放动画
    */
    private void PlayAnimators()
    {
        mAnimators[0].gameObject.SetActive(true);

        // The integer overload excludes the upper bound, so index runs from 0 to Length - 1; an
        // index already active is skipped, so some ticks add nothing.
        int index = (int)Random.Range(0, mAnimators.Length);
        if(mAnimators[index].gameObject.activeSelf == false)
        {
            mAnimators[index].gameObject.SetActive(true);
        }

        // Returns while any animator is still inactive; once all are on, CancelInvoke stops the
        // repeating call.
        for (int i = 0; i < mAnimators.Length; ++i)
        {
            if (mAnimators[i].gameObject.activeSelf == false)
            {
                return;
            }
        }
        CancelInvoke();
    }

    /**
     * 播放毒云
    */
    public void Play()
    {
        mPoisonCloundObj.SetActive(true);
        // Starts right away and repeats every second until PlayAnimators cancels it.
        InvokeRepeating("PlayAnimators", 0.0f, 1.0f);
    }

    void OnDestroy()
    {
        mPoisonCloundObj = null;
        for(int i = 0; i < mAnimators.Length; ++i)
        {
            mAnimators[i] = null;
        }
        mAnimators = null;
        CancelInvoke();
    }

}
