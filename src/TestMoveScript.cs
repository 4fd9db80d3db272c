/*
 * Accelerates this object's Rigidbody along world X: each FixedUpdate adds Time.deltaTime * 3 to x
 * velocity, e.g. 0.06 per step at a 0.02 s physics step.
 */
using UnityEngine;

public class TestMoveScript : MonoBehaviour {

    Rigidbody mRigidbody;
	// Use this for initialization
	void Start () {
        mRigidbody = GetComponent<Rigidbody>();
    }
	
	void FixedUpdate () {
        if(mRigidbody != null)
        {
            mRigidbody.velocity = new Vector3(mRigidbody.velocity.x + Time.deltaTime * 3 , mRigidbody.velocity.y, mRigidbody.velocity.z);
        }
	}
}
