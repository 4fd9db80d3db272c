// Part of the stand-in for the NGUI plug-in: UIScrollView (moves the content of a clipped panel).
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;

	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel == null) return;
		Vector2 co = panel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		panel.clipOffset = co;
	}

	public void Drag()
	{
		if (UICamera.currentTouch != null) MoveRelative(UICamera.currentTouch.delta);
	}
}
