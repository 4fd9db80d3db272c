// Stand-in for EasyTouch: the gesture events; the host plays a gesture with SimpleTap/DoubleTap/Swipe/Pinch.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
	public delegate void SimpleTapHandler(Gesture gesture);
	public delegate void DoubleTapHandler(Gesture gesture);
	public delegate void SwipeStartHandler(Gesture gesture);
	public delegate void SwipeHandler(Gesture gesture);
	public delegate void SwipeEndHandler(Gesture gesture);
	public delegate void PinchInHandler(Gesture gesture);
	public delegate void PinchOutHandler(Gesture gesture);
	public delegate void PinchEndHandler(Gesture gesture);

	public static event SimpleTapHandler On_SimpleTap;
	public static event DoubleTapHandler On_DoubleTap;
	public static event SwipeStartHandler On_SwipeStart;
	public static event SwipeHandler On_Swipe;
	public static event SwipeEndHandler On_SwipeEnd;
	public static event PinchInHandler On_PinchIn;
	public static event PinchOutHandler On_PinchOut;
	public static event PinchEndHandler On_PinchEnd;

	public static EasyTouch instance;
	public bool enabledNGuiMode = true;

	void Awake() { instance = this; }
	void OnDestroy() { if (instance == this) instance = null; }

	public static void SimpleTap(Vector2 position)
	{
		On_SimpleTap?.Invoke(new Gesture { startPosition = position, position = position });
	}

	public static void DoubleTap(Vector2 position)
	{
		On_DoubleTap?.Invoke(new Gesture { startPosition = position, position = position });
	}

	// One finger from start to end in the given number of moves.
	public static void Swipe(Vector2 start, Vector2 end, int steps = 1)
	{
		On_SwipeStart?.Invoke(new Gesture { startPosition = start, position = start });
		Vector2 last = start;
		for (int i = 1; i <= steps; i++)
		{
			Vector2 p = Vector2.Lerp(start, end, (float)i / steps);
			On_Swipe?.Invoke(new Gesture { startPosition = start, position = p, deltaPosition = p - last });
			last = p;
		}
		On_SwipeEnd?.Invoke(new Gesture { startPosition = start, position = end, deltaPosition = end - start });
	}

	// Two fingers around center; a positive delta spreads them (pinch out), a negative one closes them (pinch in).
	public static void Pinch(Vector2 center, float distance, float delta)
	{
		Gesture g = new Gesture { touchCount = 2, startPosition = center, position = center, twoFingerDistance = distance + delta, deltaPinch = Mathf.Abs(delta) };
		if (delta < 0) On_PinchIn?.Invoke(g); else On_PinchOut?.Invoke(g);
		On_PinchEnd?.Invoke(g);
	}
}
