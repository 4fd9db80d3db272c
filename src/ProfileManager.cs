/// <summary>
/// First of the managers GameRes starts. Nothing is read from it: the account profile itself is
/// kept by LoginManager in PlayerPrefs, so there is nothing to load here.
/// </summary>
public class ProfileManager : LMMonoSignleton<ProfileManager>
{
    public void Initlize()
    {
    }
}
