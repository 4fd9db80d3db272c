/*
 * Fades a grass mesh between opaque and see-through. Hide and Show only set the target alpha (0.3
 * or 1.0) and the mbIsHide flag. UpdateAlpha moves the material's alpha toward that target at 1.5
 * per second. Update calls Show every frame while bIsGame is true.
 */
using UnityEngine;
using Custom;

public class SceneGrassID : MonoBehaviour
{
    public bool bIsGame = true;
    
    public int iSceneGrassID;

    private MeshRenderer mCaoMeshRenderer;
    private Material mTransparenceMaterial;
    private Material mNormalMaterial;
    
    private float iTargetAlpha = 1f;

    public bool mbIsHide = false;

    private Color mColor = new Color();

	// Use this for initialization
	void Start () {
	    mCaoMeshRenderer = GetComponentInChildren<MeshRenderer>();
	    // The base colour is captured once, and alpha updates keep its RGB.
	    mColor = mCaoMeshRenderer.material.color;
	    if(bIsGame)
        {
            
        }
	}
	
	// Update is called once per frame
	void Update () {
		if (!bIsGame)
		{
			return;
		}
        // Because Show runs every frame in game, a Hide only lasts until the next Update.
        Show();
	}
    
	public void UpdateAlpha()
	{
		
		float curAlpha = mCaoMeshRenderer.material.color.a;
		// Going from 1.0 toward 0.3, alpha falls 1.5 per second until it is at most 0.4, which
		// takes about 0.4 s; the 0.1 band stops it from overshooting back and forth.
		if (curAlpha > iTargetAlpha + 0.1f)
		{
			curAlpha -= 1.5f * Time.deltaTime;
			mCaoMeshRenderer.material.color = new Color(mColor.r, mColor.g, mColor.b, curAlpha);
		}
		else if (curAlpha < iTargetAlpha - 0.1f)
		{
			curAlpha += 1.5f * Time.deltaTime;
			mCaoMeshRenderer.material.color = new Color(mColor.r, mColor.g, mColor.b, curAlpha);
		}
	}

    public void Hide()
    {
        if (!mbIsHide)
        {
            mbIsHide = true;
            iTargetAlpha = 0.3f;
        }
        
    }

    public void Show()
    {
        if (mbIsHide)
        {
            mbIsHide = false;
            iTargetAlpha = 1.0f;
        }
    }

    void OnDestroy()
    {
        iSceneGrassID = 0;
        mCaoMeshRenderer = null;
        mTransparenceMaterial = null;
        mNormalMaterial = null;
    }
}
