// Part of the stand-in for the NGUI plug-in: NGUIMath (widget bounds and keeping a rectangle in an area).
using UnityEngine;

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(relativeTo.InverseTransformPoint(content.position), Vector3.zero);

		bool first = true;
		Bounds b = new Bounds();
		foreach (UIWidget w in widgets)
		{
			int p = (int)w.pivot;
			float x0 = -(p % 3) * 0.5f * w.width;
			float y0 = -(2 - p / 3) * 0.5f * w.height;
			for (int i = 0; i < 4; ++i)
			{
				Vector3 corner = new Vector3(x0 + (i % 2) * w.width, y0 + (i / 2) * w.height, 0f);
				Vector3 v = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
				if (first) { b = new Bounds(v, Vector3.zero); first = false; }
				else b.Encapsulate(v);
			}
		}
		return b;
	}

	// The offset that moves the rectangle into the area; a rectangle larger than the area may overlap it.
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float overX = (maxRect.x - minRect.x) - (maxArea.x - minArea.x);
		float overY = (maxRect.y - minRect.y) - (maxArea.y - minArea.y);
		if (overX > 0f) { minArea.x -= overX; maxArea.x += overX; }
		if (overY > 0f) { minArea.y -= overY; maxArea.y += overY; }
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}
}
