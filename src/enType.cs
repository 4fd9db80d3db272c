/// <summary>
/// Six type codes 0 to 5, with TYPE_IGNORE as zero and TYPE_NORMAL last.
/// </summary>
public enum enType
{
	TYPE_IGNORE,
	TYPE_CORRUPT,
	TYPE_REQUEST,
	TYPE_MISSING,
	TYPE_ACK,
	TYPE_NORMAL
}
