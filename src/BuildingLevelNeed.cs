/// <summary>
/// Pairs a block id with a boolean flag as public fields; the constructor sets neither.
/// </summary>
public class BuildingLevelNeed
{
	public int blockId;
	public bool isEnough;
	public BuildingLevelNeed()
	{
	}
}
