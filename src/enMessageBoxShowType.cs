/// <summary>
/// Four message box display styles, numbered 0 to 3 starting from Common.
/// </summary>
public enum enMessageBoxShowType
{
	enType_Common,
	enType_Player,
	enType_Cost,
	enType_MapEdit
}
