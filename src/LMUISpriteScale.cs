/*
 * Resizes the attached NGUI sprite every frame to the screen's aspect at design scale. The design
 * size and ratio come from an assigned LMUIRootScale when present, otherwise from this component's
 * own fields. Awake caches the screen size and both ratios and subscribes to NGUI's screen-resize
 * event. The resize handler refreshes those cached values and reapplies the size at once, and
 * OnDestroy unsubscribes. The two modify flags choose which dimensions are written.
 */
using UnityEngine;

public class LMUISpriteScale : MonoBehaviour
{
    public int aspectWidth = 1136;
    public int aspectHeight = 640;
    public bool modifyHeight = true;
    public bool modifyWidth = true;
    public LMUIRootScale m_rootScaleScript = null;
    UISprite m_sprite = null;

    /// <summary>
    /// These cached values are set only in Awake and ScreenSizeChanged, so Update keeps using the
    /// last cached ratios between resize events.
    /// </summary>
    float m_defaultAspectRatio;
    float m_currentAspectRatio;
    float m_width;
    float m_height;

    void Awake()
    {
        m_sprite = this.gameObject.GetComponent<UISprite>();

        m_width = Screen.width;
        m_height = Screen.height;

        if(m_rootScaleScript != null)
        {
            m_defaultAspectRatio =  (m_rootScaleScript.aspectWidth * 1f) / m_rootScaleScript.aspectHeight;
            m_currentAspectRatio = m_width / m_height;
        }
        else
        {
            m_defaultAspectRatio = (aspectWidth * 1f) / aspectHeight;
            m_currentAspectRatio = m_width / m_height;
        }
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void Update()
    {
        if (m_sprite != null)
        {
            int iWidth = 0;
            int iHeight = 0;
            float designWidth = m_rootScaleScript != null ? m_rootScaleScript.aspectWidth : aspectWidth;
            float designHeight = m_rootScaleScript != null ? m_rootScaleScript.aspectHeight : aspectHeight;
            // Example with design 1136x640: a 960x640 screen (1.5) gives 1136 by round(1136 / 1.5)
            // = 757. A 2048x768 screen (2.667) gives round(640 * 2.667) = 1707 by 640.
            if (m_defaultAspectRatio > m_currentAspectRatio)
            {
                // The size uses the same design width and height as the ratio comparison: the
                // root script's when assigned, otherwise the sprite's own fields.
                iWidth = Mathf.RoundToInt(designWidth);
                iHeight = Mathf.RoundToInt(designWidth / m_currentAspectRatio);
            }
            else
            {
                iWidth = Mathf.RoundToInt(designHeight * m_currentAspectRatio);
                iHeight = Mathf.RoundToInt(designHeight);
            }

            // With both flags false, nothing is written, though the size is still computed each
            // frame.
            if(modifyHeight && modifyWidth)
            {
                m_sprite.width = iWidth;
                m_sprite.height = iHeight;
            }
            else if(!modifyHeight && modifyWidth)
            {
                m_sprite.width = iWidth;
            }
            else if(modifyHeight && !modifyWidth)
            {
                m_sprite.height = iHeight;
            }
        }
        else
        {
            // The sprite is looked up only once in Awake, so a missing sprite logs this error on
            // every frame.
            Debug.LogError("请使用这个脚本的相关人挂载Sprite控件!");
        }
    }

    void OnDestroy()
    {
        m_rootScaleScript = null;
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        m_width = Screen.width;
        m_height = Screen.height;
        if (m_rootScaleScript != null)
        {
            m_defaultAspectRatio = (m_rootScaleScript.aspectWidth * 1f) / m_rootScaleScript.aspectHeight;
            m_currentAspectRatio = m_width / m_height;
        }
        else
        {
            m_defaultAspectRatio = (aspectWidth * 1f) / aspectHeight;
            m_currentAspectRatio = m_width / m_height;
        }
        Update();
    }
}
