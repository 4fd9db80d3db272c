/// <summary>
/// Player sex in iSex; 0 is not set.
/// </summary>
public enum enTypePlayerSex
{
	Male = 1,
	Female = 2
}
