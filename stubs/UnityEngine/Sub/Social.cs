// Part of the stand-in for the Unity engine: UnityEngine.Social and UnityEngine.SocialPlatforms (sign-in answers "not signed in").
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string id { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	internal sealed class LocalUser : ILocalUser
	{
		public bool authenticated { get { return false; } }
		public string id { get { return ""; } }
		public string userName { get { return ""; } }
		public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
	}

	internal sealed class NoPlatform : ISocialPlatform
	{
		public ILocalUser localUser { get; } = new LocalUser();
		/// <summary>
		/// Nothing is reported here and the callback gets false at once, while a real platform
		/// sends the score or progress and answers later.
		/// </summary>
		public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
		public void ShowAchievementsUI() { }
		public void ShowLeaderboardUI() { }
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new NoPlatform();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}
