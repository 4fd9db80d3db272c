/// <summary>
/// Where a sign-in query comes from (iFrom); the reply echoes it. 1 is the home menu.
/// </summary>
public enum enSignInFrom
{
	enSignIn_Login = 0
}
