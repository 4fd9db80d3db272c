// Part of the stand-in for the NGUI plug-in: UICenterOnChild (springs the scroll panel to center a child).
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;

	public void CenterOn(Transform target)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (target != null && panel != null)
		{
			Transform pt = panel.transform;
			Vector4 cr = panel.finalClipRegion;
			Vector3 offset = pt.InverseTransformPoint(target.position) - new Vector3(cr.x, cr.y, 0f);
			offset.z = 0f;
			SpringPanel.Begin(panel.gameObject, pt.localPosition - offset, 8f);
		}
		if (onCenter != null) onCenter(target != null ? target.gameObject : null);
	}
}
