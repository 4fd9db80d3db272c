/*
 * Sets the parent NGUI UIRoot to constrained scaling and recomputes its manual height from the
 * design size and the current screen aspect. Start finds the root, then runs Update once. Update
 * then runs every frame and again on each NGUI screen-resize event, until runOnlyOnce disables the
 * component in play mode.
 */
using UnityEngine;

/// <summary>
/// Make the system dynamically adjust to fit the constrained area with no black bars.
/// Attach this script to the UIRoot object.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(UIRoot))]
public class LMUIRootScale : MonoBehaviour
{
    public int aspectHeight;
    public int aspectWidth;

    public bool runOnlyOnce;
    public bool useRealScreen = false;

    public Camera mNGUICamera;

    UIRoot mRoot;
    bool mStarted = false;
    void Awake()
    {
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void OnDestroy()
    {
        mNGUICamera = null;
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void Start()
    {
        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        mRoot.scalingStyle = UIRoot.Scaling.Constrained;
        Update();
        mStarted = true;
    }

    void ScreenSizeChanged()
    {
        Update();
    }

    void Update()
    {

        // A portrait camera (aspect below 1) swaps the design sides so height exceeds width.
        // Otherwise, including when no camera is assigned, the design size is reset to 1136 by 640
        // on every call, replacing the serialized values.
        if(mNGUICamera != null&&mNGUICamera.aspect<1)
        {
            if(aspectHeight<aspectWidth)
            {
                int  tmp = aspectHeight;
                aspectHeight = aspectWidth;
                aspectWidth = tmp;
            }
        }
        else
        {
            aspectHeight = 640;
            aspectWidth = 1136;
        }

        float defaultAspectRatio = (aspectWidth * 1f) / aspectHeight;
        float currentAspectRatio = Screen.width * 1f / Screen.height;
        int iHeight = 0;
        // With useRealScreen, a screen narrower than the design uses the physical pixel height.
        // Otherwise it uses the height derived from the design width.
        if (useRealScreen)
        {
            if (defaultAspectRatio > currentAspectRatio)
            {
                mRoot.manualHeight = Screen.height;
            }
            else
            {
                iHeight = Mathf.FloorToInt(aspectWidth / currentAspectRatio);
                mRoot.manualHeight = iHeight;
            }
        }
        else
        {
            // Example with 1136x640 on a 960x640 screen: 1.775 > 1.5, so manualHeight = floor(1136
            // / 1.5) = 757, a taller virtual height that leaves the full design width visible.
            if (defaultAspectRatio > currentAspectRatio)
            {
                iHeight = Mathf.FloorToInt(aspectWidth / currentAspectRatio);
                mRoot.manualHeight = iHeight;
            }
            else
            {
                mRoot.manualHeight = aspectHeight;
            }
        }
        // Disabling only while playing keeps the edit-mode instance updating.
        if (runOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
