/*
 * Each frame moves this object to mCurPos and scales it by its distance from mCenterPosition.
 * Start runs the same step so the first frame is already placed.
 */
using UnityEngine;

public class CenterOnScaleScript : MonoBehaviour {

    public Transform mCenterPosition;
    public Transform mCurPos;

    public float mCenterScale = 1f;
    public float mCommonScale = 0.5f;

    public float mWidth = 10f;

	void Start () {
        Update();
	}
	
	void Update () {
        this.transform.position = mCurPos.position;

        Vector3 vec1 = this.transform.position;
        Vector3 vec2 = mCenterPosition.position;

        if ((vec2 - vec1).magnitude < mWidth)
        {
            // Linear blend: with the defaults, a distance of 5 gives 1 - 5/10 · (1 - 0.5) = 0.75.
            float temp = mCenterScale - (vec2 - vec1).magnitude / mWidth * (mCenterScale - mCommonScale);
            this.transform.localScale = new Vector3(temp, temp, temp);

        }
        else
        {
            this.transform.localScale = new Vector3(mCommonScale, mCommonScale, mCommonScale);
        }
	}

    void OnDestroy()
    {
        mCenterPosition = null;
        mCurPos = null;
    }
}
