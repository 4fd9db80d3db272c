/// <summary>
/// A show-type token found in a skill's mSkillShowType, with the parameters that follow it.
/// </summary>
public class SkillTypeCtx
{
    public string mSkillType;
    public string[] mParameters;
}
