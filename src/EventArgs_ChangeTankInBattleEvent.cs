/// <summary>
/// Carries one tank id for an in-battle tank change.
/// </summary>
public class EventArgs_ChangeTankInBattleEvent
{
    public int mTankID;
}
