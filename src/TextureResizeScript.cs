/*
 * On start, resizes the attached UITexture so it covers the real screen while keeping its aspect
 * ratio. One side matches the screen plus one pixel and the other overflows.
 */
using UnityEngine;

/// <summary>
/// 等比拉伸图片
/// 用于解决全屏图片留白问题
/// </summary>
public class TextureResizeScript : MonoBehaviour
{
	void Start()
	{
		UITexture texture = this.gameObject.GetComponent<UITexture>();
		if (texture != null)
		{
			// The ratio is read before either side is changed, so both branches scale from the
			// original shape.
			float resizeHeight = (float)texture.height / texture.width;        
			// Example: a 100x50 texture (0.5) on 1920x1080 (0.5625) is relatively wider, so height
			// becomes 1081 and width ceil(1080/0.5) = 2160.
			if ((float)texture.height / texture.width < (float)LMUITools.Instance.m_realHeight / LMUITools.Instance.m_realWidth)
			{
				texture.height = LMUITools.Instance.m_realHeight + 1;				
				texture.width = Mathf.CeilToInt((float)LMUITools.Instance.m_realHeight / resizeHeight);
			}
			else
			{
				texture.width = LMUITools.Instance.m_realWidth + 1;
				texture.height = Mathf.CeilToInt((float)LMUITools.Instance.m_realWidth * resizeHeight);
			}			
		}
		else
		{
			Debug.LogWarning("不存在texuture: " + this.gameObject.name + "(GameObject)");
		}
	}
}
