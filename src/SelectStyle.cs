/// <summary>
/// Third game type sent by the tank select screen (createRoom.iGameThirdType).
/// </summary>
public enum SelectStyle
{
	Style_0_Normal = 0
}
