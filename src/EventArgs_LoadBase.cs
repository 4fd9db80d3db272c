/// <summary>
/// Holds a base load request: the base id, the base level and the map mode.
/// </summary>
public class EventArgs_LoadBase
{
    public int base_id;
    public int base_lv;
    public eMapMode mode;
}
