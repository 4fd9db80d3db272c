/*
 * Builds a solid/empty map column by column from one Perlin sample each, using a per-call random
 * seed as the second noise coordinate.
 */
using System;
using UnityEngine;

public class PerlinGenerator : LevelGenerator
{
    public override bool[,] GetLevelMap(int levelWidth, int levelHeight)
    {
        bool[,] _map = new bool[levelWidth, levelHeight];
        float seed = UnityEngine.Random.value;
        for (int i = 0; i < levelWidth; ++i)
        {
            float sample = Mathf.PerlinNoise((float)i / (float)levelHeight, seed);
            // For example, with height 10 and sample 0.5: (int)(5-2)+1 = 4, so rows 4 to 9 are set
            // solid.
            int height = (int)(sample * levelHeight - 2) + 1;
            for (int j = height; j < levelHeight; ++j)
            {
                _map[i, j] = true;
            }
        }
        return _map;
    }
}
