/*
 * Plays the UISpriteAnimation on this object once at Start and then every playDelayTime seconds.
 * The interval is fixed when Start runs, and OnDestroy cancels the repeat.
 */
using UnityEngine;

public class SpriteAnimationControlScript : MonoBehaviour 
{
    private UISpriteAnimation mSpriteAnimation;
	/// <summary>
	/// 增加奖杯飘出的延时播放时间字段
	/// </summary>
    public float playDelayTime = 2f;

	// Use this for initialization
	void Start () 
    {
        mSpriteAnimation = GetComponent<UISpriteAnimation>();

        //开始循环播放奖杯的状态实现
        InvokeRepeating("PlaySpriteAnimation", 0, playDelayTime);
	}

    /// <summary>
    /// 重复循环播放精灵动画
    /// </summary>
    private void PlaySpriteAnimation()
    {
        // Skips the call when no UISpriteAnimation was found on this object.
        if (mSpriteAnimation != null)
        {
            mSpriteAnimation.Play();
        }
    }

    void OnDestroy()
    {
        //去除重复的播放倒计时
		CancelInvoke();

        mSpriteAnimation = null;
    }
}
