/*
 * Each frame, shows mRenderTexture as its renderer's main texture, first setting the texture's
 * anisotropic filtering level to 4.
 */
using UnityEngine;

public class ShadowRTTScript : MonoBehaviour {

    public RenderTexture mRenderTexture;
	private Material mMaterial;

    void OnDestroy()
    {
        mRenderTexture = null;
        mMaterial = null;
    }

	void Update () {
        if (mRenderTexture != null)
        {
            mRenderTexture.anisoLevel = 4;
        }
        // Looked up once, on the first Update.
        if (mMaterial == null)
            mMaterial = GetComponent<Renderer> ().material;
		if (mMaterial != null)
			mMaterial.mainTexture = mRenderTexture;
	}
}
