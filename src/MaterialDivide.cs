/*
 * Holds four material name strings and a count as inspector fields.
 */
using UnityEngine;

public class MaterialDivide : MonoBehaviour
{
	public string material1;
	public string material2;
	public string material3;
	public string material4;
	public int iCount = 1;
}
