/*
 * Holds grid row and column counts and cell size as inspector fields.
 */
using UnityEngine;
using UnityEngine.UI;
public class MapGen : MonoBehaviour
{
    
    public int iRow;
    public int iCol;
    public float fCellW;
    public float fCellH;
}
