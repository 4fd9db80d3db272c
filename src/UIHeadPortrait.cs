/*
 * Holds a portrait border sprite and texture; SetDisplay passes an asset name to the texture with
 * fixed extra arguments.
 */
using UnityEngine;
using FenbeNex;

public class UIHeadPortrait : MonoBehaviour
{
    public UISprite mSpriteBorder;
    public UITextureInfo mTexterHeadPortrait;

    void OnDestroy()
    {
        mSpriteBorder = null;
        mTexterHeadPortrait = null;
    }

    public void SetDisplay(string strAssetName)
    {
        mTexterHeadPortrait.SetDisplay(strAssetName, true, null);
    }
}
