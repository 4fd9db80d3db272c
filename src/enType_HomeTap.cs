/// <summary>
/// Home tabs numbered 0 to 7, with Null placed last at 8 rather than zero.
/// </summary>
public enum enType_HomeTap
{
	enType_HomeTap_Shop,
	enType_HomeTap_Role,
	enType_HomeTap_Battle,
	enType_HomeTap_Social,
	enType_HomeTap_New,
	enType_HomeTap_Commander,
	enType_HomeTap_Map,
	enType_HomeTap_Championship,
	enType_HomeTap_Null
}
