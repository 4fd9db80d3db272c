/*
 * Fills the item-source box with the localized source description of a shop item and plays its
 * opening animation. Closing goes through UIItemSrcBoxSgl.PopHidden, so the box leaves the UI
 * stack and is destroyed.
 */
using UnityEngine;

public class UIItemSrcBoxScript : MonoBehaviour {
    public UILabel  mLabelSrcDes;
    public Animator mAnimator;

    void Start()
    {
    }

    public void Open( int shopID )
    {
        SetDisplay(shopID);
        if ( mAnimator != null ) 
        {
            mAnimator.Play ( "OpenWindow", -1 );
        }
    }

    public void SetDisplay(int shopID)
    {
        FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem( shopID );
        // An unknown shop ID leaves the previous text on the label.
        if ( shopItem != null )
        {
             mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( shopItem.mSrcDetailDes );
        }
    }

    public void OnCloseClick()
    {
        UIItemSrcBoxSgl.PopHidden();
    }

    void OnDestroy()
    {
        mLabelSrcDes = null;
        mAnimator    = null;
    }

}
