/*
 * Draws a curved guide from this object to the mPos target as a quadratic Bézier, with the middle
 * control point halfway between them and 5 units up. ExecuteInEditMode makes OnRenderObject, which
 * rebuilds the LineRenderer's points, run in the editor too. SetTargetPosition and SetTargetScale
 * move and size the target.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class WildBattleParabolicScript : MonoBehaviour {
    
    public Transform mPos;
    public Material m_LineMat;
    public LineRenderer mLineRenderer;
    [Range(0, 1)]
    public float gravity = 0.13f;
    public float fHight = 1.0f;
    public float maxLength = 100;

    /// <summary>
    /// Reused point buffer, filled and cleared within each OnRenderObject call.
    /// </summary>
    private List<Vector3> m_List = new List<Vector3>();


    public WildBattleParabolicScript()
	{
		
	}

    public void OnRenderObject()
    {
        //线的中间点
        Vector3 center = transform.position + (mPos.position - transform.position).normalized * (mPos.position - transform.position).magnitude / 2 + Vector3.up * 5f;

        for (int i = 0; i < maxLength; i++)
        {
            //判断进度
            float t = i / maxLength;
            Vector3 point = CalculateCubicBezierPoint(t, transform.position, center, mPos.position);
            
            m_List.Add(point);
        }

        mLineRenderer.SetVertexCount(m_List.Count);
        mLineRenderer.SetPositions(m_List.ToArray());
        m_List.Clear();
    }

    public void SetTargetPosition(Vector3 vPos)
    {
        // Only x and z follow the click; mPos keeps its own height.
        mPos.position = new Vector3(vPos.x,mPos.position.y,vPos.z);
    }

    public void SetTargetScale(float fScale)
    {
        // For example, a damage range of 30 gives a scale of 3 on every axis.
        mPos.localScale = 0.1f * new Vector3(fScale, fScale, fScale);
    }

    Vector3 CalculateCubicBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2)
    {
        // The three points are weighted (1-t)², 2(1-t)t and t², so t = 0 gives p0 and t = 1 gives
        // p2.
        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;

        Vector3 p = uu * p0;    //first term
        p += 2 * u * t * p1;    //second term
        p += tt * p2;           //third term

        return p;
    }

    void OnDestroy()
    {
        m_List.Clear();

        mPos = null;
        m_LineMat = null;
        mLineRenderer = null;
    }
}
