/// <summary>
/// Talk kinds numbered 0 to 4, so enTalkType_1 has value 1.
/// </summary>
public enum enTalkType
{
	enTalkType_Default,
	enTalkType_1,
	enTalkType_2,
	enTalkType_3,
	enTalkType_4
}
