// Stand-in for EasyTouch's Gesture: what one touch gesture reports to the handlers.
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
	public int touchCount = 1;
	public Vector2 startPosition;
	public Vector2 position;
	public Vector2 deltaPosition;
	public float twistAngle;
	public float twoFingerDistance;
	public float deltaPinch;
}
