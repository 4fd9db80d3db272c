/// <summary>
/// Holds a slot index, an item id, a 2D position, the drag phase and the item type for a commander
/// drag.
/// </summary>
public class EventArgs_CommanderDrag
{
    public int iIndex;
    public int itemId;
    public UnityEngine.Vector2 position;
    public eMapEditDragState state;
    public Type_CommanderItem type;
}
