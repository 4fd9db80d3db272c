/*
 * Relays joystick and fire input to subscribers: callers invoke an On* method, passing a
 * MovingJoystick snapshot or nothing, and it raises the matching event. MovingJoystick carries the
 * stick's name, axis, value, position and finger id, and can turn its axis into an angle.
 */
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
    public Vector2 joystickValue;
    public EasyJoystick joystick;
    public Vector2 postion;
    public bool bOutTouch;
    public int iFingerID;

    //取得按压的角度
    public float Axis2Angle(bool inDegree = true)
    {
        // Atan2(x, y) measures from the +y axis toward +x, so axis (1, 0) gives 90 and (0, 1)
        // gives 0.
        float angle = Mathf.Atan2(joystickAxis.x, joystickAxis.y);
        if (inDegree)
        {
            angle *= Mathf.Rad2Deg;
        }
        return angle;
    }
};
public class InputManager : MonoBehaviour
{
    public delegate void Fire();  
    public event Fire mFireEvent;

    //摇杆移动
    public delegate void JoystickMove(MovingJoystick move);
    public event JoystickMove mJoystickMoveEvent;
    public event JoystickMove mJoystickStartEvent;
    public event JoystickMove mJoystickEndEvent;

    void Awake()
    {
    }

    public void OnJoystickMove(MovingJoystick move)
    {
        // Each On* method checks for subscribers first, because raising an event that has none
        // attached would throw.
        if (mJoystickMoveEvent != null)
        {
            mJoystickMoveEvent(move);
        }
    }

    public void OnJoystickStart(MovingJoystick move)
    {
        if (mJoystickStartEvent != null)
        {
            mJoystickStartEvent(move);
        }
    }

    public void OnJoystickEnd(MovingJoystick move)
    {
        if (mJoystickEndEvent != null)
        {
            mJoystickEndEvent(move);
        }
    }

    public void OnFire()
    {
        if (mFireEvent != null)
        {
            mFireEvent();
        }
    }
}
