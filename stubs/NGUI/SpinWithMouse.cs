// Part of the stand-in for the NGUI plug-in: SpinWithMouse (turns the object when it is dragged).
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
	void OnDrag(Vector2 delta)
	{
		transform.localRotation = Quaternion.Euler(0f, -0.5f * delta.x, 0f) * transform.localRotation;
	}
}
