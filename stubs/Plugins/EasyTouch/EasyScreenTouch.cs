// Stand-in for the EasyScreenTouch add-on of EasyTouch: touches on the free part of the screen; the host plays one with Touch.
using UnityEngine;

public class EasyScreenTouch : MonoBehaviour
{
	public delegate void ScreenTouchHandler(Gesture gesture);

	public static event ScreenTouchHandler On_ScreenTouchDown;
	public static event ScreenTouchHandler On_ScreenTouchPress;
	public static event ScreenTouchHandler On_ScreenTouchUp;
	public static event ScreenTouchHandler On_ScreenSimpleTapDown;

	// A finger put down at position, held, and lifted; ignored while this component is off.
	public void Touch(Vector2 position)
	{
		if (!enabled || !gameObject.activeInHierarchy) return;
		Gesture g = new Gesture { startPosition = position, position = position };
		On_ScreenTouchDown?.Invoke(g);
		On_ScreenTouchPress?.Invoke(g);
		On_ScreenTouchUp?.Invoke(g);
	}

	// A quick tap at position.
	public void Tap(Vector2 position)
	{
		if (!enabled || !gameObject.activeInHierarchy) return;
		On_ScreenSimpleTapDown?.Invoke(new Gesture { startPosition = position, position = position });
	}
}
