/*
 * List cell that shows a system notice as rich text over a background whose sprite name alternates
 * with the parity of the row index.
 */
using FenbeNex;
using UnityEngine;

public class UISystemNoticeItem : LMBaseCellScript
{
    public UIRichText mLabelContext;
    public UISprite mSpriteBg;

    private int mIndex = 0;

    public void SetDisPlay(ChatItemData chatItemData, int iIndex)
    {
        mIndex = iIndex;
        if (chatItemData != null)
        {
            mLabelContext.Set(chatItemData.strChatItemContext, -1);
        }

        // Even indices, including 0, use the first sprite name, and the background is set even
        // when chatItemData is null.
        if(mIndex %2 == 0 )
        {
            mSpriteBg.spriteName = "diban_liaotian3";
        }
        else
        {
            mSpriteBg.spriteName = "diban_liaotian4";
        }
    }

    void OnDestroy()
    {
        mLabelContext = null;
        mSpriteBg = null;
        base.OnDestroy();
    }

}
