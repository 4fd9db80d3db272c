/*
 * Animates a dropped box. On enable it tweens from height 25 down to 0 at its current x and z and
 * starts the rope swing. DropAnimationFinish then stops the swing, plays the animator's "Take 001"
 * from the start and hides the object 0.5 seconds later.
 */
using UnityEngine;

public class CommanderBoxDropScript : MonoBehaviour
{
    public Animator mAnimator;

    void OnEnable()
    {
        TweenPosition tweenPosition = GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
            // from and to are rebuilt each time the object is enabled, so a reused box drops from
            // its current x and z.
            tweenPosition.from = new Vector3(transform.position.x, 25 , transform.position.z);
            tweenPosition.to = new Vector3(transform.position.x, 0 , transform.position.z);
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
        }

        //拉绳的摆动特效
        TweenRotation tweenRotation = GetComponentInChildren<TweenRotation>();
        if (tweenRotation != null)
        {
            tweenRotation.enabled = true;
        }
    }

    public void DropAnimationFinish()
    {
        if (mAnimator != null)
        {
            mAnimator.enabled = true;
            // Layer 0, normalized time 0, so the clip restarts even if it played before.
            mAnimator.Play("Take 001", 0, 0);
        }

        TweenRotation tweenRotation = GetComponentInChildren<TweenRotation>();
        if (tweenRotation != null)
        {
            tweenRotation.enabled = false;
        }

        // Deactivation is delayed half a second, so the landing clip begins before the object
        // disappears.
        Coroutiner.StartCoroutine(WaitActionEnd(0.5f));
    }

    public System.Collections.IEnumerator WaitActionEnd(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);
        gameObject.SetActive(false);
        yield break;
    }

    void OnDestroy()
    {
        mAnimator = null;
    }
}
