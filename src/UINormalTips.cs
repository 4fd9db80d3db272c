/*
 * Shows a tip window: Open and SetDisplay write the given string into mContent, and the back
 * handler asks UINormalTipsSgl to pop and destroy the tip.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 通用tip
/// </summary>
public class UINormalTips : MonoBehaviour
{
    public UILabel mContent;

    private void OnDestroy()
    {
        mContent = null;
    }

    public void Open(string content)
    {
        SetDisplay(content);
    }

    public void SetDisplay(string content = "")
    {
        mContent.text = content;
    }

    public void OnbackEvent()
    {
        UINormalTipsSgl.PopHidden();
    }
}
