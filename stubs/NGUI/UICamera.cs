// Part of the stand-in for the NGUI plug-in: UICamera (event source of the UI; the host clicks through Click).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public GameObject current;
		public GameObject pressed;
	}

	public delegate void OnScreenResize();

	public static OnScreenResize onScreenResize;
	public static MouseOrTouch currentTouch;
	public static Camera currentCamera;
	public static RaycastHit lastHit;
	public static Vector3 lastWorldPosition;
	public static Vector2 lastEventPosition;

	static readonly List<UICamera> list = new List<UICamera>();
	static int mWidth;
	static int mHeight;

	public static Camera mainCamera
	{
		get
		{
			foreach (UICamera c in list)
				if (c != null && c.enabled && c.gameObject.activeInHierarchy) return c.GetComponent<Camera>();
			return null;
		}
	}

	void OnEnable()
	{
		list.Add(this);
		if (list.Count == 1) { mWidth = Screen.width; mHeight = Screen.height; }
	}

	void OnDisable() { list.Remove(this); }

	void Update()
	{
		if (list.Count == 0 || list[0] != this) return;
		if (mWidth == Screen.width && mHeight == Screen.height) return;
		mWidth = Screen.width;
		mHeight = Screen.height;
		if (onScreenResize != null) onScreenResize();
	}

	// Sends what a tap on the object sends: OnPress(true), OnPress(false), then OnClick.
	public static void Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return;
		currentCamera = mainCamera;
		lastWorldPosition = go.transform.position;
		lastEventPosition = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(lastWorldPosition) : Vector2.zero;
		// Only the hit point is set, since no raycast is made, so lastHit's collider and other
		// fields keep earlier values; NGUI fills lastHit from a raycast.
		lastHit.point = lastWorldPosition;
		currentTouch = new MouseOrTouch { pos = lastEventPosition, current = go, pressed = go };
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		if (go.activeInHierarchy) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		currentTouch = null;
	}

	// Sends what a finger dragging the object to a screen point and letting go sends: OnPress(true), OnDragStart,
	// OnDrag(delta) as it moves, OnDragEnd, OnPress(false).
	public static void Drag(GameObject go, Vector2 to, int steps = 5)
	{
		if (go == null || !go.activeInHierarchy) return;
		currentCamera = mainCamera;
		lastHit.point = lastWorldPosition = go.transform.position;
		lastEventPosition = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(lastWorldPosition) : Vector2.zero;
		currentTouch = new MouseOrTouch { pos = lastEventPosition, current = go, pressed = go };
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		// OnDragStart follows OnPress at once, with none of the drag threshold that NGUI applies
		// to real input.
		go.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
		Vector2 from = lastEventPosition;
		for (int i = 1; i <= steps; i++)
		{
			Vector2 at = Vector2.Lerp(from, to, i / (float)steps);
			currentTouch.delta = at - currentTouch.pos;
			currentTouch.pos = lastEventPosition = at;
			go.SendMessage("OnDrag", currentTouch.delta, SendMessageOptions.DontRequireReceiver);
		}
		go.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		currentTouch = null;
	}
}
