/// <summary>
/// Buff ids the client treats specially. 30 is the fruit bonus that BuffFactory also counts per side.
/// </summary>
public enum BuffType
{
	enBuffType_FriutBonus = 30
}
