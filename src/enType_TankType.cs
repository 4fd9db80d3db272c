/// <summary>
/// Tank roles numbered 1 to 3, so no member is zero.
/// </summary>
public enum enType_TankType
{
	enType_TankType_Attack = 1,
	enType_TankType_Defense,
	enType_TankType_Help
}
