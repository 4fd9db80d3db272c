/*
 * Stores a rectangle of integer tile coordinates, inclusive on all edges, and tests whether a
 * given tile lies inside it.
 */
using UnityEngine;

/// <summary>
/// undragable area
/// </summary>
public class UneditableZone {

    private int m_txMin;
    private int m_txMax;
    private int m_tyMin;
    private int m_tyMax;

    public UneditableZone(int txMin, int txMax, int tyMin, int tyMax)
    {
        Set(txMin, txMax, tyMin, tyMax);
    }

    public void Set(int txMin, int txMax, int tyMin, int tyMax)
    {
        m_txMin = txMin;
        m_txMax = txMax;
        m_tyMin = tyMin;
        m_tyMax = tyMax;
    }

    public bool Intersect(int tx, int ty)
    {
        // For example, txMin 2 and txMax 4 match x values 2, 3 and 4; if a min exceeds its max, no
        // tile matches.
        if (tx < m_txMin || tx > m_txMax || ty < m_tyMin || ty > m_tyMax)
        {
            return false;
        }
        return true;
    }
}
