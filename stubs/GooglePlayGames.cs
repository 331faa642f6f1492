// Stand-in for the Google Play Games plug-in (GooglePlayGames), a sign-in and leaderboard service
// with no server here: sign-in answers at once, reported scores and achievements are kept in this
// process, and the boards print what is kept.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static PlayGamesPlatform Instance { get; private set; }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance = Instance ?? new PlayGamesPlatform();
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) { callback(true); }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			callback(true);
		}

		public void ReportProgress(string id, double progress, Action<bool> callback)
		{
			achievements[id] = progress;
			callback(true);
		}

		public void ShowLeaderboardUI(string board) { Debug.Log("Leaderboard " + board + ": " + (scores.TryGetValue(board, out long s) ? s : 0)); }

		public void ShowAchievementsUI()
		{
			foreach (KeyValuePair<string, double> a in achievements)
				Debug.Log("Achievement " + a.Key + ": " + a.Value);
		}
	}
}
