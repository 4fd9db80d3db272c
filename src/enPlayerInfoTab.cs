/// <summary>
/// Player info tabs; NULL is -1, so the real tabs are 0 and 1.
/// </summary>
public enum enPlayerInfoTab
{
	enPlayerInfoTab_NULL = -1,
	enPlayerInfoTab_0,
	enPlayerInfoTab_1
}
