/*
 * Sets this object's UISprite height from LMUITools.Instance.m_realWidth once, at Start.
 */
using UnityEngine;

public class WildResultBgScaleScript : MonoBehaviour
{
    private UISprite mSprite;

    void Start()
    {
        if (mSprite == null)
        {
            mSprite = gameObject.GetComponent<UISprite>();
        }

        if (mSprite != null)
        {
            mSprite.height = LMUITools.Instance.m_realWidth;
        }
    }
}
