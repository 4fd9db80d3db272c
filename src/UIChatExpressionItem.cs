/*
 * Grid cell that shows one chat expression's icon; UIChat's expression grid passes the entry at
 * the cell's row-major index.
 */
using FenbeNex;
using UnityEngine;

public class UIChatExpressionItem : LMBaseCellScript
{
    public UISprite mSpriteExpression = null;
    //------------------------------------------------------------
    public void SetDisPlay(ChatExpressionItem chatExpressionItem)
    {
        // A null item leaves the previous sprite in place.
        if (chatExpressionItem != null)
        {
            mSpriteExpression.spriteName = chatExpressionItem.mExpressionIcon;
        }
    }
    //------------------------------------------------------------
    private void OnDestroy()
    {
        mSpriteExpression = null;
        base.OnDestroy();
    }
}
