/// <summary>
/// Makes a level layout of the given size; a true cell is filled.
/// </summary>
public abstract class LevelGenerator
{
    public abstract bool[,] GetLevelMap(int levelWidth, int levelHeight);
}
