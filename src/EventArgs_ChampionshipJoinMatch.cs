/// <summary>
/// Empty marker class that carries no data, so only its type tells receivers anything.
/// </summary>
public class EventArgs_ChampionshipJoinMatch
{
}
