/*
 * Sets up a 3D tank model for display. Start fills in an Animator, a BoxCollider and a
 * SpinWithMouse when none is assigned, keeps the animator running, and moves every transform under
 * the object to the Player layer. On3DTankShowEventFinish later enables the collider and plays the
 * stand state.
 */
using UnityEngine;

public class UI3DTankShowEventFinish : MonoBehaviour
{
    public BoxCollider mBoxCollider;

    public Animator mAnimator;

    public SpinWithMouse mSpinWithMouse;

	void Start () {
        if (mAnimator == null)
        {
            mAnimator = gameObject.GetComponent<Animator>();
        }
        // AlwaysAnimate keeps the animator updating even while the model is off-screen.
        mAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        

        if (mBoxCollider == null)
        {
            mBoxCollider = gameObject.AddComponent<BoxCollider>();

            // A collider added here is centred 0.4 units up; an assigned collider keeps its own
            // settings.
            mBoxCollider.center = new Vector3(0f, 0.4f, 0f);

            mBoxCollider.enabled = true;
        }

        if (mSpinWithMouse == null)
        {
            mSpinWithMouse = gameObject.AddComponent<SpinWithMouse>();
        }

        Transform[] tfarr = GetComponentsInChildren<Transform>();
        foreach (Transform tf in tfarr)
        {
            tf.gameObject.layer = LayerMask.NameToLayer("Player");
        }
	}

    void OnDestroy()
    {
        mBoxCollider = null;
        
        mAnimator = null;

        mSpinWithMouse = null;
    }

    public void On3DTankShowEventFinish()
    {
        if (mBoxCollider != null)
        {
            mBoxCollider.enabled = true;
        }

        if (mAnimator != null)
        {
            mAnimator.Play("stand", -1);
        }
    }
}
