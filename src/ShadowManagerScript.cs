/*
 * On start, activates the camera and the display object, then points both the camera and
 * ShadowRTTScript at a copy of the render texture.
 */
using UnityEngine;

public class ShadowManagerScript : MonoBehaviour {

	public RenderTexture mRenderTexture;

	public Camera mCamera;

	public ShadowRTTScript mShadowRTTScript;

	void OnDestroy()
    {
        mRenderTexture = null;
        mCamera = null;
        mShadowRTTScript = null;
    }

	void Start () {
		mCamera.gameObject.SetActive (true);
		mShadowRTTScript.gameObject.SetActive (true);

		// Copying leaves the shared asset untouched.
		mRenderTexture = Instantiate (mRenderTexture) as RenderTexture;
		mCamera.targetTexture = mRenderTexture;
		mShadowRTTScript.mRenderTexture = mRenderTexture;
	}
}
