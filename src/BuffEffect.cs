/*
 * Declares an empty component type that adds no behavior of its own.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class BuffEffect : MonoBehaviour
{
}
