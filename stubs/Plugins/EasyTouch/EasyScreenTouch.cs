// Stand-in for the EasyScreenTouch add-on of EasyTouch: touches on the free part of the screen.
using UnityEngine;

public class EasyScreenTouch : MonoBehaviour
{
	public delegate void ScreenTouchHandler(Gesture gesture);

	public static event ScreenTouchHandler On_ScreenTouchDown;
	public static event ScreenTouchHandler On_ScreenTouchPress;
	public static event ScreenTouchHandler On_ScreenTouchUp;
	public static event ScreenTouchHandler On_ScreenSimpleTapDown;
}
