/// <summary>
/// Holds a block id, a 2D position and the drag phase for a map edit drag.
/// </summary>
public class EventArgs_MapEditDrag
{
    public int blockId;
    public UnityEngine.Vector2 position;
    public eMapEditDragState state;
}
