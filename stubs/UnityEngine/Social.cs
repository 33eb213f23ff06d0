// Stand-in for the Unity engine's Social API (Game Center): a plain local service, not rebuilt.
// The user signs in when asked; reported progress is kept and read back as achievements.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static ILocalUser localUser { get; internal set; } = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Social.progress[achievementID] = progress;
            callback(localUser.authenticated);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            var loaded = new List<IAchievement>();
            foreach (var pair in progress)
                loaded.Add(new Achievement { id = pair.Key, percentCompleted = pair.Value });
            callback(loaded.ToArray());
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Game Center: achievements shown");
        }

        public static void ShowLeaderboardUI()
        {
            Debug.Log("Game Center: leaderboards shown");
        }
    }
}
