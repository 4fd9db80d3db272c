/// <summary>
/// Empty struct marker, so every instance equals its default value.
/// </summary>
public struct EventArgs_OnBattleNoItem
{
}
