/// <summary>
/// Language keys with explicit codes that are not in order: CN 1, EN 2, ZH_TW 5, PT 10.
/// </summary>
public enum enLocalization
{
	KEY_EN = 2,
	KEY_CN = 1,
	KEY_ZH_TW = 5,
	KEY_PT = 10
}
