/// <summary>
/// This is a value type, so each assignment copies both ints and edits made to a copy stay local.
/// </summary>
public struct EventArgs_AdInfo
{
    public int mAdIndex;
    public int mReadyCount;
}
