/// <summary>
/// Five numbered modes; enMode_1 has value 0 and enMode_5 has value 4.
/// </summary>
public enum enMode
{
	enMode_1,
	enMode_2,
	enMode_3,
	enMode_4,
	enMode_5
}
