/*
 * Shows a tip label whose colour depends on the tip type, then after the given number of seconds
 * clears mIsShow and calls SampleTipsSgl.Hidden; OnEnable restarts the wait while mIsShow is still
 * set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SampleTipsScript : MonoBehaviour
{
    public UILabel mContext;
    public bool mIsShow;
    float mTime;

    /// <summary>
    /// mIsShow is cleared before hiding, so a later OnEnable does not start another wait.
    /// </summary>
    IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);

        mIsShow = false;

        SampleTipsSgl.Hidden();
    }


    public void SetDisplay(string strContext, float iTime, TipsType type = TipsType.Warn)
    {
        mIsShow = true;
        mTime = iTime;
        mContext.text = strContext;
        // Good is green and Normal is white; Warn and any other value are red.
        switch (type)
        {
            case TipsType.Good:
                mContext.color = new Color(0f, 1f, 0f);
                break;
            case TipsType.Normal:
                mContext.color = new Color(1f, 1f, 1f);
                break;
            case TipsType.Warn:
                mContext.color = new Color(1f, 0f, 0f);
                break;
            default:
                mContext.color = new Color(1f, 0f, 0f);
                break;
        }
        StartCoroutine(WaitTime(iTime));
    }

    public void SetContext(string strContext)
    {
        mContext.text = strContext;
    }

    // Hiding the tip stops its timer, so a tip shown again starts a new one.
    void OnEnable()
    {
        if (mIsShow)
            StartCoroutine(WaitTime(mTime));
    }

    void OnDestroy()
    {
        mContext = null;
    }
}
