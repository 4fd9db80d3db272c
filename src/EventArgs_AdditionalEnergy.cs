/// <summary>
/// Carries one int energy value with no range check applied.
/// </summary>
public class EventArgs_AdditionalEnergy
{
    public int iEnergy;
}
