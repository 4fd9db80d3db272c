/// <summary>
/// Holds a buff id plus a Vector3 position, mPos.
/// </summary>
public class EventArgs_TankAddBuff
{
    public int iBuffID;
    public UnityEngine.Vector3 mPos;
}
