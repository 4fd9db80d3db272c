/// <summary>
/// Holds a side flag plus current and maximum hit points, and nothing checks current against
/// maximum.
/// </summary>
public class EventArgs_Base_Attack
{
    public bool bIsFriend;
    public int iCurrentHp;
    public int iMaxHp;
}
