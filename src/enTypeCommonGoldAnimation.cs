/// <summary>
/// Four animation kinds: Gold 0, Diamond 1, Chip 2, Winpoint 3.
/// </summary>
public enum enTypeCommonGoldAnimation
{
    enTypeCommonGoldAnimation_Gold,
    enTypeCommonGoldAnimation_Diamond,
    enTypeCommonGoldAnimation_Chip,
    enTypeCommonGoldAnimation_Winpoint
}
