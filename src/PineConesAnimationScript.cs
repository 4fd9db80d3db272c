/*
 * Flies an icon between two points at a fixed speed. Its public finish handlers then replay a
 * scale tween and destroy the object.
 */
using UnityEngine;

public class PineConesAnimationScript : MonoBehaviour {

    public UITextureInfo mSpritePineCones;
    public TweenPosition mTweenPosition;
    public TweenScale mTweenScale;
    /// <summary>
    /// Speed is 2000 units per second. The tween duration is the distance divided by this, so 500
    /// units take 0.25 s.
    /// </summary>
    private float fSpeed = 1000*2;

    public void SetDisplay(Vector3 from, Vector3 to, string strSpriteName)
    {
        // z is zeroed on both ends so depth adds nothing to the distance or the motion.
        from = new Vector3(from.x, from.y, 0.0f);
        to = new Vector3(to.x, to.y, 0.0f);
        float fDistance = (to - from).magnitude;
        float fTime = fDistance / fSpeed;
        mTweenPosition.from = from;
        mTweenPosition.to = to;
        mTweenPosition.duration = fTime;
        mTweenPosition.ResetToBeginning();
        mTweenPosition.PlayForward();
        mSpritePineCones.SetDisplay(strSpriteName, true);
    }

    public void OnAnimation1Finish()
    {
        mTweenScale.ResetToBeginning();
        mTweenScale.PlayForward();
    }
    public void OnAnimationFinish()
    {
        DestroyObject(this.gameObject);
    }

    void OnDestroy()
    {
        mSpritePineCones = null;
        mTweenPosition = null;
        mTweenScale = null;
    }
}
