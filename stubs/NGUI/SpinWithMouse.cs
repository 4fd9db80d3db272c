// Part of the stand-in for the NGUI plug-in: SpinWithMouse (turns the object when it is dragged).
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
	public float speed = 1f;

	void OnDrag(Vector2 delta)
	{
		transform.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * transform.localRotation;
	}
}
