/// <summary>
/// Match type sent as createRoom.iRoomType by the guide: 1 match, 2 guide, 3 challenge, 4 ranked,
/// 5 ten-match series.
/// </summary>
public enum enMatchType
{
	enMatchType_Guide = 2
}
