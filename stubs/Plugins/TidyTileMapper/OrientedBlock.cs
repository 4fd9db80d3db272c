// Stand-in for the project's customised Tidy TileMapper OrientedBlock: block id, state variants, edit plane and the eight "build next to" markers.
using System.Collections.Generic;
using UnityEngine;

public class OrientedBlock : Block
{
	public int m_blockID;
	public bool bSelected;
	public BlockVariants Centre_Alone = new BlockVariants();

	// Markers in eBlockMoveDir order: left, right, up, down, left-up, left-down, right-up, right-down.
	public GameObject m_AdditionEditLeft, m_AdditionEditRight, m_AdditionEditUp, m_AdditionEditDown;
	public GameObject m_AdditionEditLeftUp, m_AdditionEditLeftDown, m_AdditionEditRightUp, m_AdditionEditRightDown;
	public GameObject m_AdditionEditRoot;
	public List<MeshRenderer> m_AdditionEditMeshRenderers = new List<MeshRenderer>();
	public GameObject m_EditPlane;

	private GameObject[] Markers()
	{
		return new GameObject[] { m_AdditionEditLeft, m_AdditionEditRight, m_AdditionEditUp, m_AdditionEditDown,
			m_AdditionEditLeftUp, m_AdditionEditLeftDown, m_AdditionEditRightUp, m_AdditionEditRightDown };
	}

	// Index of the marker that hitObj is (or lies under), -1 if none.
	public int GetAround(GameObject hitObj)
	{
		GameObject[] markers = Markers();
		for (Transform t = hitObj != null ? hitObj.transform : null; t != null; t = t.parent)
		{
			int i = System.Array.IndexOf(markers, t.gameObject);
			if (i >= 0) return i;
		}
		return -1;
	}

	public void SetAdditionEditActive(bool active)
	{
		if (m_AdditionEditRoot != null) m_AdditionEditRoot.SetActive(active);
	}

	// Bit i of state shows marker i.
	public void SetAdditionEditState(int state)
	{
		GameObject[] markers = Markers();
		for (int i = 0; i < markers.Length; i++)
		{
			if (markers[i] != null) markers[i].SetActive((state & (1 << i)) != 0);
		}
	}

	public void InitEditPlaneShader()
	{
		MeshRenderer r = m_EditPlane != null ? m_EditPlane.GetComponent<MeshRenderer>() : null;
		if (r != null) r.material.shader = Shader.Find("Unlit/TextureColorAlpha");
	}

	public void SetEditPlaneActive(bool active)
	{
		if (m_EditPlane != null) m_EditPlane.SetActive(active);
	}

	// The edit plane turns green where the block may stand and red where it may not.
	public void SetPositionValid(bool valid)
	{
		MeshRenderer r = m_EditPlane != null ? m_EditPlane.GetComponent<MeshRenderer>() : null;
		if (r != null) r.material.color = valid ? new Color(0f, 1f, 0f, 0.5f) : new Color(1f, 0f, 0f, 0.5f);
	}

	public void SetEditState(bool selected)
	{
		bSelected = selected;
		SetEditPlaneActive(selected);
	}
}

// The looks of one block part; SetIndex picks one and Show shows only that one.
[System.Serializable]
public class BlockVariants
{
	public GameObject[] variants = new GameObject[0];
	private int mIndex;

	public GameObject currentObject { get { return mIndex >= 0 && mIndex < variants.Length ? variants[mIndex] : null; } }

	public void SetIndex(int index)
	{
		mIndex = index;
	}

	public void Show()
	{
		for (int i = 0; i < variants.Length; i++)
		{
			if (variants[i] != null) variants[i].SetActive(i == mIndex);
		}
	}
}
