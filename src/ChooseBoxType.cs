/// <summary>
/// What a UIChooseShootModBtn box chooses.
/// </summary>
public enum ChooseBoxType
{
	SelectEnemy,
	ShootMode
}
