namespace GSProto
{
    /// <summary>
    /// Filter of the suggested players request (csSuggestPlayer.iSuggestType).
    /// </summary>
    public enum enSuggest
    {
        enSuggest_All,
        enSuggest_Misc,
        enSuggest_Team,
        enSuggest_1V1,
        enSuggest_Custom,
        enSuggest_Tournament
    }
}
