// Stand-in for EasyTouch: the gesture events src subscribes to.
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

	// The host's touches (screen points in pixels from the bottom left): a tap, and a one-finger swipe from one point to
	// another, reported in steps as a finger moves.
	public static void Tap(Vector2 position)
	{
		if (On_SimpleTap != null) On_SimpleTap(new Gesture { startPosition = position, position = position });
	}

	public static void Swipe(Vector2 from, Vector2 to, int steps = 5)
	{
		if (On_SwipeStart != null) On_SwipeStart(new Gesture { startPosition = from, position = from });
		Vector2 last = from;
		for (int i = 1; i <= steps; i++)
		{
			Vector2 at = Vector2.Lerp(from, to, i / (float)steps);
			if (On_Swipe != null) On_Swipe(new Gesture { startPosition = from, position = at, deltaPosition = at - last });
			last = at;
		}
		if (On_SwipeEnd != null) On_SwipeEnd(new Gesture { startPosition = from, position = to });
	}
}
