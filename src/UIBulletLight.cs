/*
 * Holds the mBombLight alpha tween and nLightTime, a duration in seconds that defaults to 0.3; its
 * only behaviour is releasing the tween reference on destroy.
 */
using UnityEngine;

public class UIBulletLight : MonoBehaviour
{
    public TweenAlpha mBombLight;
    //炮光亮动画播放时长(单位：秒)
    public float nLightTime = 0.3f;

    void OnDestroy()
    {
        mBombLight = null;
    }

    void Awake()
    {
    }

    void Start()
    {
    }
}
