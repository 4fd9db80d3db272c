/*
 * Fills one reward row on the result screen with an icon, a title and an integer amount.
 */
using UnityEngine;

public class WildBattleResultGoldItemScript : MonoBehaviour {

    public UITextureInfo mTextureInfo;
    public UILabel mLabelTitle;
    public UILabel mLabelValue;

    public WildBattleResultGoldItemScript()
	{
		
	}

    public void SetDisplay(string textureName,string title, int iValue, bool bIsChest = false)
    {
        mTextureInfo.SetDisplay(textureName, true);
        mLabelTitle.text = title;
        mLabelValue.text = iValue.ToString();

        // Chest icons get a fixed size of 50 by 55; other icons are not resized here.
        if (bIsChest)
        {
            mTextureInfo.mTexture.width = 50;
            mTextureInfo.mTexture.height = 55;
        }
    }

    void OnDestroy()
    {
        mTextureInfo = null;
        mLabelTitle = null;
        mLabelValue = null;
    }
}
