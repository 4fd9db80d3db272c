/*
 * Scrolls a text label leftwards once and reports when it is done. SetDisplay stores the callback,
 * shows the object and starts the tween. The tween's finish handler clears mIsShow and then calls
 * the stored callback.
 */
using UnityEngine;

public class UIBanner : MonoBehaviour
{
    public delegate void OnBannerFinishDelegate();
    public UILabel mContent;
    public float mSpeed = 40;
    public bool mIsShow = false;
    public OnBannerFinishDelegate onBannerFinishDelegate = null;

    void OnDestroy()
    {
        onBannerFinishDelegate = null;
        mContent = null;
    }
    
    public void SetDisplay(string strContent, OnBannerFinishDelegate back)
    {
        onBannerFinishDelegate = back;
        mContent.text = strContent;
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        mIsShow = true;
        // Travel distance is 1136 plus the label's width, and the time follows from mSpeed.
        // Example: width 264 at speed 40 gives 1400 units in 35 seconds.
        float width = 1136.0f + mContent.width * 1.0f;
        float duraTime = width / mSpeed;
        TweenPosition tweenPosition = TweenPosition.Begin(mContent.gameObject, duraTime, new Vector3(0, 0, 0));
        tweenPosition.style = UITweener.Style.Once;
        tweenPosition.to = new Vector3(-width, 0, 0);
        EventDelegate.Add(tweenPosition.onFinished, OnFinishedEvent);
    }

    private void OnFinishedEvent()
    {
        mIsShow = false;
        if( onBannerFinishDelegate != null)
        {
            onBannerFinishDelegate();
        }
    }
}
