// Stand-in for Tidy TileMapper's Block: a tile prefab that a map places.
using UnityEngine;

public class Block : MonoBehaviour
{
}
