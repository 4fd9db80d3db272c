/*
 * Rebuilds a grid of prefab instances under this transform. Existing children are destroyed first.
 * Then iRow row objects are spaced along local X by iRowDistance, each holding iCol column objects
 * spaced along its local Z by iColDistance.
 */
using UnityEngine;

/// <summary>
/// 铺满背景
/// </summary>
public class TileFillScript : MonoBehaviour {

	public GameObject mColFillPrefab;
	public GameObject mRowFillPrefab;
	public int iRow;
	public int iCol;
	public int iRowDistance;
	public int iColDistance;
	/// <summary>
	/// Can also be run from the component's context menu in the inspector.
	/// </summary>
	[ContextMenu("ExecuteFill")]
	public	void Fill () 
	{
		//先删除所有行
		NGUITools.DestroyChildren(transform);
		for(int i = 0;i<iRow;i++)
		{
			GameObject rowObj = GameObject.Instantiate(mRowFillPrefab);
			rowObj.transform.parent = transform;
			rowObj.transform.localPosition =new Vector3( i * iRowDistance,0,0);
			//填充该行
			for(int y= 0;y<iCol;y++)
			{
				GameObject colObj  = GameObject.Instantiate(mColFillPrefab);
				colObj.transform.parent=rowObj.transform;
				colObj.transform.localPosition = new Vector3(0,0,y*iColDistance);
			}
		}	
	}

	void OnDestroy()
	{
		mColFillPrefab = null;
		mRowFillPrefab = null;
	}
}
