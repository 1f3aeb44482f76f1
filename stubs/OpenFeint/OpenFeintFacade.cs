// Stand-in for OpenFeintFacade, the OpenFeint social service's Unity plug-in (sign-in,
// leaderboards, achievements). The service is not rebuilt: like the SDK it keeps one session per
// process, it approves every sign-in, keeps the scores and unlocks it is sent, and its own screens
// only print and record what they would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OpenFeintFacade
{
	static bool initialized, loggedIn;
	static readonly Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

	// Host side: the game's achievements as set up on the service (id, unlocked).
	public static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();

	// Host side: what the service's screens were asked to show.
	public static readonly List<string> shown = new List<string>();

	// Host side: a new session.
	public static void Reset()
	{
		initialized = loggedIn = false;
		boards.Clear();
		achievements.Clear();
		shown.Clear();
	}

	public void Init(string name, string key, string secret, string id, int flags)
	{
		initialized = true;
		loggedIn = true;
	}

	public bool isInitialized() => initialized;
	public bool isUserLoggedIn() => loggedIn;

	public void SubmitScore(string leaderboardId, int score)
	{
		if (!boards.ContainsKey(leaderboardId)) boards[leaderboardId] = new List<long>();
		boards[leaderboardId].Add(score);
	}

	// A list of maps with "score", highest first.
	public AndroidJavaObject GetHighScoresFromLeaderBoardId(string leaderboardId)
	{
		IEnumerable<long> scores = boards.TryGetValue(leaderboardId, out List<long> s) ? s : new List<long>();
		return new AndroidJavaObject(scores.OrderByDescending(v => v).Select(v => new Dictionary<string, object> { ["score"] = v }).ToList());
	}

	public void UnlockAchievement(int achievementId) => achievements[achievementId.ToString()] = true;
	public bool IsAchievementUnlocked(string achievementId) => achievements.TryGetValue(achievementId, out bool unlocked) && unlocked;

	// A list of maps with "isUnlocked".
	public AndroidJavaObject GetAchievements() =>
		new AndroidJavaObject(achievements.Values.Select(u => new Dictionary<string, object> { ["isUnlocked"] = u }).ToList());

	public void OpenDashboard() => Show("dashboard");
	public void LaunchDashboardWithLeaderboardID(string leaderboardId) => Show("leaderboard " + leaderboardId);
	public void LaunchLeaderboards() => Show("leaderboards");
	public void LaunchAchievements() => Show("achievements");
	public void InGameNotification(string text, string icon) => Show("notification " + text);

	static void Show(string screen)
	{
		Console.WriteLine("OpenFeint shows " + screen);
		shown.Add(screen);
	}
}
