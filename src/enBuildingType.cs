/// <summary>
/// Building type of a BuildingLvUp row (mBuildingType). 7 is the centre building that holds the
/// base and is never deleted.
/// </summary>
public enum enBuildingType
{
	enDiy = 1,
	enAccumulate = 7
}
