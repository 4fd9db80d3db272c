/// <summary>
/// Third game type for a room built from stored room data; follows RoomGameThirdType_InvitationRoom (2).
/// </summary>
public enum ENGameThirdType
{
	RoomData_SearchRecord = 3,
	RoomData_Rank
}
