// Stand-in for EasyTouch's EasyJoystick: the joystick events; the host moves the stick with Move and lets go with Move(Vector2.zero).
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public enum JoystickAnchor { None, MiddleLeft, MiddleRight }
	public enum DynamicArea { FullScreen, Left, Right }
	public enum AxisInfluenced { X, Y, Z }
	public enum PropertiesInfluenced { Rotate, RotateLocal, Translate, TranslateLocal }

	public delegate void JoystickTouchStartHandler(MovingJoystick move);
	public delegate void JoystickMoveHandler(MovingJoystick move);
	public delegate void JoystickMoveEndHandler(MovingJoystick move);
	public delegate void JoystickTouchUpHandler(MovingJoystick move);

	public static event JoystickTouchStartHandler On_JoystickTouchStart;
	public static event JoystickMoveHandler On_JoystickMove;
	public static event JoystickMoveEndHandler On_JoystickMoveEnd;
	public static event JoystickTouchUpHandler On_JoystickTouchUp;

	public bool isActivated = true;
	public bool DynamicJoystick;
	public DynamicArea area;
	public JoystickAnchor JoyAnchor = JoystickAnchor.MiddleLeft;
	public Vector2 JoystickPositionOffset;
	public Vector2 speed = new Vector2(1, 1);
	public AxisInfluenced xAI = AxisInfluenced.X;
	public AxisInfluenced yAI = AxisInfluenced.Y;
	public PropertiesInfluenced XTI;
	public PropertiesInfluenced YTI;

	private Vector2 mAxis;
	private bool mTouched;

	// Puts the stick at axis (each part in -1..1); zero lets it go. Ignored while the joystick is off.
	public void Move(Vector2 axis)
	{
		if (!isActivated || !enabled || !gameObject.activeInHierarchy) return;
		if (axis == Vector2.zero) { Release(); return; }
		mAxis = new Vector2(Mathf.Clamp(axis.x, -1f, 1f), Mathf.Clamp(axis.y, -1f, 1f));
		if (!mTouched)
		{
			mTouched = true;
			On_JoystickTouchStart?.Invoke(Moving());
		}
		On_JoystickMove?.Invoke(Moving());
	}

	// Settings changed: the stick goes back to the centre.
	public void UpdateJoystick()
	{
		Release();
	}

	void OnDisable()
	{
		Release();
	}

	private void Release()
	{
		if (!mTouched) return;
		mAxis = Vector2.zero;
		mTouched = false;
		On_JoystickMoveEnd?.Invoke(Moving());
		On_JoystickTouchUp?.Invoke(Moving());
	}

	private MovingJoystick Moving()
	{
		MovingJoystick move = new MovingJoystick();
		move.joystickName = gameObject.name;
		move.joystickAxis = mAxis;
		move.joystickValue = new Vector2(mAxis.x * speed.x, mAxis.y * speed.y);
		move.joystick = this;
		return move;
	}
}
