/// <summary>
/// Holds a block id plus its GameObject, and a destroyed GameObject compares equal to null.
/// </summary>
public class EventArgs_MapEditEnd
{
    public int blockId;
    public UnityEngine.GameObject blockObj;
}
