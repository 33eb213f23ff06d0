/*
 * Checks the online layer: Play Game Services increments, unlocks and leaderboard scores produced
 * by play, the menu's sign-in and sign-out buttons, and the Game Center manager's achievement
 * tracking. A second test seeds saved data and checks exactly which achievements CheckAchievements
 * unlocks. The first run in AchievementConditions, made before authenticate, shows that nothing is
 * unlocked while signed out.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using Xunit;

public class OnlineTests : GameTest
{
	[Fact]
	public void Online()
	{
		PlayGameServices.authenticate();
		Player player = PlayLevel();
		// One death increments both death-count achievements by 1.
		player.PlayerDead("Spikes");
		Assert.Equal(1, PlayGameServices.Increments["ACHIEVEMENT_ID_DEATHS_100"]);
		Assert.Equal(1, PlayGameServices.Increments["ACHIEVEMENT_ID_DEATHS_500"]);
		Frames(1.3f);
		// Re-read after the respawn delay because the cached player changes. Collecting Star and
		// Star Silver and then reaching Goal unlocks THREE_STARS but not ONE_STAR and reports 1 to
		// the reach-levels leaderboard.
		player = Managers.Cache.Player;
		Touches.Tap(GameObject.Find("PlayPauseButton"));
		Touches.Enter(GameObject.Find("Star"), player);
		Touches.Enter(GameObject.Find("Star Silver"), player);
		Touches.Enter(GameObject.Find("Goal"), player);
		Frames(1.2f);
		Assert.Contains("ACHIEVEMENT_ID_THREE_STARS", PlayGameServices.Unlocked);
		Assert.DoesNotContain("ACHIEVEMENT_ID_ONE_STAR", PlayGameServices.Unlocked);
		Assert.Equal(1L, PlayGameServices.Scores["LEADERBOARD_ID_TOTAL_REACH_LEVELS"]);

		Host.Load("Garage");
		Host.Step(Frame);
		Touches.Tap(GameObject.Find("ContinueButton"));
		Assert.Equal(1, PlayGameServices.Increments["YOUR_ACHIEVEMENT_ID"]);

		// Loading the Menu after signOut signs in again at once; LogoutButton then signs out and
		// ScoresButton signs back in.
		PlayGameServices.signOut();
		Host.Load("Menu");
		Assert.True(PlayGameServices.isSignedIn());
		Touches.Tap(GameObject.Find("LogoutButton"));
		Assert.False(PlayGameServices.isSignedIn());
		Touches.Tap(GameObject.Find("ScoresButton"));
		Assert.True(PlayGameServices.isSignedIn());

		// Game Center authenticates when the Logo scene loads. Progress of 100 completes an
		// achievement, 50 leaves it incomplete at percentCompleted 50, and ResetAchievements
		// removes the stored entries.
		Assert.False(Social.localUser.authenticated);
		Host.Load("Logo");
		Host.Step(Frame);
		Assert.True(Social.localUser.authenticated);
		GameCenterManager center = GameCenterManager.Instance;
		center.ReportAchievementProgress("ACH_RUNNER", 100);
		center.ReportAchievementProgress("ACH_HALF", 50);
		Assert.True(center.IsAchievementComplete("ACH_RUNNER"));
		Assert.False(center.IsAchievementComplete("ACH_HALF"));
		Assert.Equal(50, center.GetAchievement("ACH_HALF").percentCompleted);
		center.ShowGameCenterDefaultBanner(true);
		Assert.True(GameCenterPlatform.showsCompletionBanner);
		center.ResetAchievements();
		Assert.Null(center.GetAchievement("ACH_RUNNER"));
	}

	[Fact]
	public void AchievementConditions()
	{
		JackNiks.GameData.GameData data = DataManager.SavedData;
		bool fresh;
		data.Progress.SetOrCreateCurrentLevel("20");
		data.Progress.SetCurrentLevelCompleted("21", out fresh, 0, 1, 2, true);
		// Difficulty, Running bonus, ITaken and completion data are seeded so several conditions
		// already hold; the first check runs before authenticate and unlocks nothing.
		data.Options.Difficulty = 2;
		data.Bonus.Running = 10;
		data.Statistics.SetStat("ITaken", 2500);
		PlayLevel(() => Scenes.Add<CheckAchievements>("Check"));
		Assert.Empty(PlayGameServices.Unlocked);

		PlayGameServices.authenticate();
		PlayLevel();
		// After signing in, 36 temp jumps and 30000 score are added. A new CheckAchievements then
		// unlocks exactly these nine and reports 20 reached levels.
		data.Statistics.IncreaseTempStat("Jumps", 36);
		Managers.Score.ChangeScore(30000);
		Scenes.Add<CheckAchievements>("Check");
		Host.Step(Frame);
		string[] expected = { "ACHIEVEMENT_ID_THREE_STARS", "ACHIEVEMENT_ID_CLIMBER", "ACHIEVEMENT_ID_FLIGHTMASTER", "ACHIEVEMENT_ID_HARDKNUCKLE", "ACHIEVEMENT_ID_NO_ROLL", "ACHIEVEMENT_ID_POST_MORTEM", "ACHIEVEMENT_ID_MAIN", "ACHIEVEMENT_ID_VERY_GOOD", "ACHIEVEMENT_ID_IGUANA_DIE" };
		Assert.Equal(new System.Collections.Generic.HashSet<string>(expected), PlayGameServices.Unlocked);
		Assert.Equal(20L, PlayGameServices.Scores["LEADERBOARD_ID_TOTAL_REACH_LEVELS"]);
		// Once the checker is destroyed, the Jumps temp stat reads 0 on the next frame.
		Object.Destroy(GameObject.Find("Check"));
		Host.Step(Frame);
		Assert.Equal(0, data.Statistics.GetTempStat("Jumps"));
	}
}
