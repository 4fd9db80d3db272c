/*
 * Drags a UI knob by pointer deltas, keeps it within mRadius of its resting position, and snaps it
 * back when the drag ends. The resting position is read in Start, so the knob must already sit
 * there by then.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VirtualJoystick : MonoBehaviour, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// 最大移动半径
    /// </summary>
    public float mRadius = 50f;

    /// <summary>
    /// 游戏物体初始位置
    /// </summary>
    Vector3 mInitPosition;
    Transform mCacheTransform;

    public InputManager mInputManager;

    void Awake()
    {
        mCacheTransform = transform;
    }

    // Use this for initialization
    void Start()
    {
        mInitPosition = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        //手指位置
        Vector2 initPos = mCacheTransform.position;
        // Adds this frame's pointer delta to the knob's current position, so the knob follows
        // relative motion rather than the pointer's absolute spot.
        Vector2 movePos = initPos + eventData.delta;

        if ((movePos - new Vector2(mInitPosition.x, mInitPosition.y)).magnitude < mRadius)
        {
            mCacheTransform.position = new Vector3(movePos.x, movePos.y, 0);
        }
        else
        {
            // Beyond the radius, the knob is projected onto the circle edge: with mRadius 50, rest
            // (100,100) and movePos (200,100), it lands at (150,100).
            Vector2 direction = (movePos - new Vector2(mInitPosition.x, mInitPosition.y)).normalized;
            movePos = new Vector2(mInitPosition.x, mInitPosition.y) + direction * mRadius;
            mCacheTransform.position = new Vector3(movePos.x, movePos.y, 0);

        }

        if (mInputManager != null)
        {
            Vector2 dir = (movePos - new Vector2(mInitPosition.x, mInitPosition.y)).normalized;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mCacheTransform.position = mInitPosition;

        if (mInputManager != null)
        {
        }
    }
}
