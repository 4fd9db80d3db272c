// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames): sign-in is not rebuilt, so the player is never signed in.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance { get; private set; }

		public static void InitializeInstance(GooglePlayGames.BasicApi.PlayGamesClientConfiguration configuration)
		{
			Instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			if (Instance == null) InitializeInstance(new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build());
			return Instance;
		}

		public void SignOut()
		{
		}
	}

	public class PlayGamesUserProfile
	{
		protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
		{
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus
	{
		Success = 1,
		Failed = -1
	}

	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}
