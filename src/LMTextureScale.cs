/*
 * Sizes this object's UITexture to the width and height held by LMUITools.Instance, once at start.
 */
using UnityEngine;

public class LMTextureScale : MonoBehaviour
{
    private UITexture mTexture;     //背景框

    // Use this for initialization
    void Start()
    {
        if (mTexture == null)
        {
            mTexture = this.gameObject.GetComponent<UITexture>();
        }

        if (mTexture != null)
        {
            mTexture.width = LMUITools.Instance.m_realWidth;
            mTexture.height = LMUITools.Instance.m_realHeight;
        }
    }

}
