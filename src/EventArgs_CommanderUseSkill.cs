/// <summary>
/// Holds the result of a skill use: energy, a success flag and the skill id.
/// </summary>
public class EventArgs_CommanderUseSkill
{
    public int energy;
    public bool isScusess;
    public int skillId;
}
