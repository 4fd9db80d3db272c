/*
 * Sizes a text row to its content. SetDisplay sets the label, grows the widget when the wrapped
 * line count exceeds mBaseRow, records the height for GetHeight and centers the sprite vertically
 * within the row.
 */
using UnityEngine;

public class UIInfoItem : MonoBehaviour
{
    public int mIndex;

    public UIWidget mWidget;
    public UILabel mLabel;
    public UISprite mSprite;

    private int mInfoItemHeight = 0;

    public int mBaseHeight = 90;
    public int mBaseRow = 2;

    private void OnDestroy()
    {
        mWidget = null;
        mLabel = null;
        mSprite = null;
    }

    public int GetHeight()
    {
        return mInfoItemHeight;
    }

    public void SetDisplay(string content)
    {
        mLabel.text = content;

        int iNeedHeight = mLabel.height;

        // Example: label height 150, font size 26 and spacing 4 give 150 / 30 = 5 rows, using
        // integer division.
        int iRow = iNeedHeight / (mLabel.fontSize + mLabel.spacingY) ;

        if (iRow > mBaseRow)
        {
            // Continuing the example: 150 / 5 * (5 - 2) = 90, so the height becomes 90 + 90 = 180.
            // At mBaseRow rows or fewer, the widget keeps whatever height it already had.
            int iAddHeiht = iNeedHeight / iRow* (iRow - mBaseRow);
            mWidget.height = mBaseHeight + iAddHeiht;
        }

        mInfoItemHeight = mWidget.height;

        // The sprite's y is set to minus half the widget height, using integer division, for
        // example -90 for a height of 180.
        mSprite.transform.localPosition = new Vector3(mSprite.transform.localPosition.x, - mWidget.height / 2, mSprite.transform.localPosition.z);
    }

}
