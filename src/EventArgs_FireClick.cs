/// <summary>
/// Carries one Vector3 named mNor, which defaults to the zero vector.
/// </summary>
public class EventArgs_FireClick
{
    public UnityEngine.Vector3 mNor;
}
