// Part of the stand-in for the NGUI plug-in: UISprite (sprite name from an atlas, fill amount).
using UnityEngine;

public class UISprite : UIWidget
{
	[HideInInspector][SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName = "";
	[SerializeField] float mFillAmount = 1f;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
