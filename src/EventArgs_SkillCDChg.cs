/// <summary>
/// Wraps a CMD_SKILL_CD_CHG_SC reply as a single object.
/// </summary>
public class EventArgs_SkillCDChg
{
    public GSProto.CMD_SKILL_CD_CHG_SC data;
}
