// Stand-in for the Unity engine's Game Center platform: resets what was reported and holds the
// banner setting.
using System;

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        public static bool showsCompletionBanner { get; private set; }

        public static void ResetAllAchievements(Action<bool> callback)
        {
            Social.progress.Clear();
            callback(true);
        }

        public static void ShowDefaultAchievementCompletionBanner(bool value)
        {
            showsCompletionBanner = value;
        }
    }
}
