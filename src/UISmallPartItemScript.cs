using UnityEngine;

/// <summary>
/// One skin slot of the skin wheel: the skin's picture, or the empty look when there is no skin,
/// and a frame while it is the selected one.
/// </summary>
public class UISmallPartItemScript : MonoBehaviour
{
    public UITextureInfo mTextureSkin;
    public GameObject mEmptyObj;
    public GameObject mSelectObj;

    public void Setdisplay(FenbeNex.TankSkinItem skinItem, int iIndex)
    {
        mTextureSkin.gameObject.SetActive(skinItem != null);
        mEmptyObj.SetActive(skinItem == null);
        if (skinItem != null)
        {
            mTextureSkin.SetDisplay(skinItem.mUIArtName);
        }
    }

    public void SetSelectPart(bool bSelect)
    {
        mSelectObj.SetActive(bSelect);
    }
}
