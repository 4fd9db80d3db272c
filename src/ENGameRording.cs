/// <summary>
/// Room type sent for a fight on a stored DIY map; follows RoomType_MatchRoom (2) and the
/// RoomType values added after it.
/// </summary>
public enum ENGameRording
{
	GameAI = 5
}
