/// <summary>
/// Second game type for a room built from stored room data; follows GameSecondType_TeamTraining (3).
/// </summary>
public enum ENGameSecondType
{
	ENGameSecondType_ROOMDATA = 4
}
