/// <summary>
/// Button layouts for a message box, 0 to 5; enType_None is last, not zero.
/// </summary>
public enum enMessageBoxType
{
	enType_YES_NO,
	enType_OK_CANCEL,
	enType_OK,
	enType_CANCEL,
	enType_COST_CANCEL,
	enType_None
}
