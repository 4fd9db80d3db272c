/*
 * Defines enKey with two explicitly numbered members, EE as 0 and FF as 1.
 */
using UnityEngine;

public enum enKey
{
    EE = 0,
    FF = 1
}
