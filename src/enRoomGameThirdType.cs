/// <summary>
/// Third game type of a wild battle room (createRoom.iGameThirdType); 0 is none.
/// </summary>
public enum enRoomGameThirdType
{
	enRoomGameThirdType_No = 0,
	enRoomGameThirdType_Softing
}
