// Stand-in for the Google Play Games plugin, a sign-in and achievements service: not rebuilt.
// The player is signed out until authenticate; unlocked achievements, increments and submitted
// scores are kept so that a caller can see them.
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	static bool signedIn;

	public static readonly HashSet<string> Unlocked = new HashSet<string>();
	public static readonly Dictionary<string, int> Increments = new Dictionary<string, int>();
	public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
	{
	}

	public static void authenticate()
	{
		signedIn = true;
	}

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void signOut()
	{
		signedIn = false;
	}

	public static void showAchievements()
	{
		Debug.Log("Play Games: achievements shown");
	}

	public static void showLeaderboards()
	{
		Debug.Log("Play Games: leaderboards shown");
	}

	public static void unlockAchievement(string achievementId, bool fullyIncrement)
	{
		Unlocked.Add(achievementId);
	}

	public static void incrementAchievement(string achievementId, int numSteps)
	{
		int steps;
		Increments.TryGetValue(achievementId, out steps);
		Increments[achievementId] = steps + numSteps;
	}

	public static void submitScore(string leaderboardId, long score)
	{
		Scores[leaderboardId] = score;
	}
}
