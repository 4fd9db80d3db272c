// Part of the stand-in for the NGUI plug-in: UITexture (a widget that shows a texture).
using UnityEngine;

public class UITexture : UIWidget
{
	[HideInInspector][SerializeField] Texture mTexture;
	[HideInInspector][SerializeField] Texture mAlphaTexture;
	[SerializeField] Vector4 mBorder = Vector4.zero;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
	public Texture alphaTexture { get { return mAlphaTexture; } set { mAlphaTexture = value; } }
	public Vector4 border { get { return mBorder; } set { mBorder = value; } }

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mTexture != null) SetDimensions(mTexture.width, mTexture.height);
	}
}
