/// <summary>
/// Missile step of the skill data. It adds nothing to CAction, so when played it does no work and
/// the chain goes on to the next step.
/// </summary>
public class CActionPlayMissile : CAction
{
}
