/*
 * Keeps a virtual screen size, m_realWidth by m_realHeight, that has the real screen's aspect
 * ratio with one design side kept fixed, and converts points between screen pixels and that space.
 * Awake sets the static Instance, caches the screen size and ratios, computes the virtual size and
 * subscribes to NGUI resize events. The resize handler refreshes the cache and recomputes the
 * size. The placement helpers project a world point to screen pixels, scale it into virtual space
 * and clamp it for a widget of given size. They then scale it back and unproject it with the same
 * camera.
 */
using UnityEngine;

public class LMUITools : MonoBehaviour
{
    float m_defaultAspectRatio;
    float m_currentAspectRatio;

    float m_width;
    float m_height;


    [HideInInspector]
    public int m_realWidth;
    [HideInInspector]
    public int m_realHeight;
    /// <summary>
    /// Assigned in Awake, so with several instances the last one awakened is the one reachable
    /// here.
    /// </summary>
    public static LMUITools Instance = null;
    public int aspectHeight = 640;
    public int aspectWidth = 1136;

    void Awake()
    {
        Instance = this;
        m_width = Screen.width;
        m_height = Screen.height;
        m_defaultAspectRatio = (aspectWidth * 1f) / aspectHeight;
        m_currentAspectRatio = m_width / m_height;
        Update();
        UICamera.onScreenResize += ScreenSizeChanged;
    }


    void Start()
    {
 
    }

    void Update()
    {

        // Example: a 960x640 screen gives 1136 by round(1136 / 1.5) = 757, and a 2048x768 screen
        // gives round(640 * 2.667) = 1707 by 640.
        if (m_defaultAspectRatio > m_currentAspectRatio)
        {
            m_realWidth = aspectWidth;
            m_realHeight = Mathf.RoundToInt(aspectWidth / m_currentAspectRatio);
        }
        else
        {
            m_realWidth = Mathf.RoundToInt(aspectHeight * m_currentAspectRatio);
            m_realHeight = aspectHeight;
        }

    }

    /// <summary>
    /// opengl坐标转换为完整的洛映射屏幕坐标
    /// </summary>
    /// <returns></returns>
    public Vector3 GetScreenPosition(Vector3 vPos)
    {
        Vector3 t = new Vector3();
        // Each axis is scaled by virtual over real size. The two-argument constructor leaves z at
        // 0. Example: on 960x640 with virtual 1136x757, x 480 becomes 480 * 1136 / 960 = 568.
        t = new Vector3(vPos.x * (m_realWidth / m_width * 1f), vPos.y * (m_realHeight / m_height * 1f));
        return t;
    }

    /// <summary>
    /// 洛映射屏幕坐标转换为opengl坐标
    /// </summary>
    /// <returns></returns>
    public Vector3 SetScreenPosition(Vector3 vPos)
    {
        Vector3 t = new Vector3();
        // Inverse of GetScreenPosition. A point mapped there and back keeps its x and y up to
        // float rounding, and z again becomes 0.
        t = new Vector3(vPos.x * (m_width / m_realWidth * 1f), vPos.y * (m_height / m_realHeight * 1f));
        return t;
    }

    /// <summary>
    /// 获取详细时间 时分秒
    /// </summary>
    /// <param name="iTime"></param>
    /// <returns></returns>
    public string GetStrTime(int iTime)
    {
        string strTime = string.Empty;
        return strTime;
    }

    /// <summary>
    /// 获取最终显示在世界坐标体系的坐标
    /// </summary>
    /// <param name="vtrPos"></param>
    /// <param name="iWidth">ScreenPostion体系下Widget的宽度</param>
    /// <param name="iHeight">ScreenPostion体系下Widget的高度</param>
    /// <param name="camera"></param>
    /// <returns>世界坐标体系中的坐标</returns>
    public Vector3 GetDealScreenPositon(Vector3 vtrPos, int iWidth, int iHeight, Camera camera)
    {
        float fx = 0f;
        float fy = 0f;
        Vector3 MainScreenPos = GetScreenPosition(camera.WorldToScreenPoint(vtrPos));
        MainScreenPos.z = 0;
        int iBarWidth = iWidth;
        int iBarHeight = iHeight;
        // Keeps the widget's full width inside 0..m_realWidth by moving its centre. With width
        // 100, x 20 becomes 50, and x 1100 on a 1136-wide virtual screen becomes 1086.
        if (MainScreenPos.x - iBarWidth / 2.0f < 0)
        {
            fx = iBarWidth / 2.0f;
        }
        else if (MainScreenPos.x + iBarWidth / 2.0f > m_realWidth)//因为有缩放相机生成，所以此处不能取Screen.width
        {
            fx = (m_realWidth - iBarWidth / 2.0f);
        }
        else
        {
            fx = MainScreenPos.x;
        }
        // Vertically the point acts as the widget's top edge. A y below the height is raised to
        // iHeight so the body stays above 0, and a y above the virtual height is capped to it.
        if (MainScreenPos.y - iHeight < 0)
        {
            fy = iHeight;
        }
        else if (MainScreenPos.y > m_realHeight)//因为有缩放相机生成，所以此处不能取Screen.height
        {
            fy = m_realHeight;
        }
        else
        {
            fy = MainScreenPos.y;
        }
        Vector3 ConstrainedPos = camera.ScreenToWorldPoint(SetScreenPosition(new Vector3(fx, fy, 0)));
        ConstrainedPos.z = 0;
        return ConstrainedPos;
    }

    /// <summary>
    /// 获取屏幕上的坐标，主要用于点击坐标，主角头顶血条与属性的位置等
    /// </summary>
    /// <param name="vtrPos"></param>
    /// <param name="iWidth"></param>
    /// <param name="iHeight"></param>
    /// <param name="camera"></param>
    /// <returns></returns>
    public Vector3 GetTouchScreenPositon(Vector3 vtrPos, int iWidth, int iHeight, Camera camera)
    {
        Vector3 MainScreenPos = GetScreenPosition(camera.WorldToScreenPoint(vtrPos));
        Vector3 tmp = MainScreenPos;
        // iWidth / 2 is integer division, so an odd width of 101 clamps with a half-width of 50.
        if (MainScreenPos.x < iWidth / 2)
        {
            MainScreenPos.x = iWidth / 2;
        }
        else if (MainScreenPos.x > m_realWidth - iWidth / 2)
        {
            MainScreenPos.x = m_realWidth - iWidth / 2;
        }
        // The point is lifted by the widget height plus 40 and then clamped to
        // iHeight..m_realHeight.
        MainScreenPos.y += iHeight + 40; //偏移坦克高度+40
        if (MainScreenPos.y < iHeight)
        {
            MainScreenPos.y = iHeight;
        }
        else if (MainScreenPos.y > m_realHeight)
        {
            MainScreenPos.y = m_realHeight;
        }
        // If the widget's span, y - iHeight to y, still covers the original point, the widget
        // moves to 40 below that point and is clamped again. Example with iHeight 50 on a 757-high
        // screen: y 740 lifts to 830 and caps to 757. That span, 707..757, covers 740, so y
        // becomes 700.
        if (tmp.y > MainScreenPos.y - iHeight && tmp.y < MainScreenPos.y)
        {
            MainScreenPos.y = tmp.y - 40;
        }

        if (MainScreenPos.y < iHeight)
        {
            MainScreenPos.y = iHeight;
        }
        else if (MainScreenPos.y > m_realHeight)
        {
            MainScreenPos.y = m_realHeight;
        }
        Vector3 ConstrainedPos = camera.ScreenToWorldPoint(SetScreenPosition(MainScreenPos));
        ConstrainedPos.z = 0;
        return ConstrainedPos;
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        m_width = Screen.width;
        m_height = Screen.height;
        m_defaultAspectRatio = (aspectWidth * 1f) / aspectHeight;
        m_currentAspectRatio = m_width / m_height;
        Update();
    }
}
