/// <summary>
/// Carries one flag telling whether bullets are added.
/// </summary>
public class EventArgs_BulletReinstateEvent
{
    public bool bIsAdd;
}
