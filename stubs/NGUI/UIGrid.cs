// Part of the stand-in for the NGUI plug-in: UIGrid (lays the children out in cells, in child order).
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// As in NGUI: the grid lays its children out at Start and in the Update after it is enabled, then disables itself.
	public bool repositionNow { get { return enabled; } set { if (value) enabled = true; } }
	public OnReposition onReposition;

	protected virtual void Start() { Reposition(); enabled = false; }

	protected virtual void Update() { Reposition(); enabled = false; }

	public Transform GetChild(int index) { return index < transform.childCount ? transform.GetChild(index) : null; }

	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		Reposition();
	}

	// Child i goes to cell i; a line holds maxPerLine cells (all of them when 0).
	public void Reposition()
	{
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			int x = maxPerLine > 0 ? i % maxPerLine : i;
			int y = maxPerLine > 0 ? i / maxPerLine : 0;
			if (arrangement == Arrangement.Vertical) { int s = x; x = y; y = s; }
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
		}
		if (onReposition != null) onReposition();
	}
}
