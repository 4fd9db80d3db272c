using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bricks of the map with their bounds, added when a brick starts and removed when it is
/// destroyed.
/// </summary>
public static class OctreeGameObjectManager
{
    private static Dictionary<Brick, Bounds> s_Octree = new Dictionary<Brick, Bounds>();

    public static Dictionary<Brick, Bounds> GetOctree()
    {
        return s_Octree;
    }
}
