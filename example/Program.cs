// The start: plays the engine's part. It registers the levels, loads the Logo scene and steps
// frames; in the menu it taps the play button and level 01; in the level it taps play, jumps and
// rolls on the buttons, and sends the contacts that the physics would send as the player runs
// into the stars, the checkpoint and the goal. It prints what the game did.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	const float Frame = 1f / 30f;
	static string shown;

	public static void Main()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "runner-example-" + Environment.ProcessId);
		Directory.CreateDirectory(Application.persistentDataPath);
		Scenes.RegisterAll();

		Host.Load("Logo");
		RunUntil(() => Application.loadedLevelName == "Menu", 30);
		Say("Save file " + (File.Exists(Path.Combine(Application.persistentDataPath, "jack.bin")) ? "created" : "missing")
			+ ", GameStarted = " + DataManager.SavedData.Statistics.GetStat("GameStarted"));

		Host.Run(1, Frame);
		Say("Tap PLAY");
		Touches.Tap(GameObject.Find("PlayButton"));
		Host.Run(1, Frame);
		Say("Tap level 01");
		Touches.Tap(GameObject.Find("Level01"));
		RunUntil(() => Application.loadedLevelName == "loading", 5);
		Host.Step(Frame);
		Say("Tip: " + GameObject.Find("Tip").GetComponent<UILabel>().text);
		RunUntil(() => Application.loadedLevelName == "01", 10);

		PlayLevel();

		DataManager.LoadGameData();
		var progress = DataManager.SavedData.Progress;
		Say("Read back from jack.bin: level " + progress.PreviousLevel.Name + " completed with " + progress.PreviousLevel.Score
			+ " points and " + progress.PreviousLevel.Stars + " stars; current level " + progress.CurrentLevel.Name
			+ "; garage points " + DataManager.SavedData.Bonus.Points + "; items taken " + DataManager.SavedData.Statistics.GetStat("ITaken"));
		Directory.Delete(Application.persistentDataPath, true);
	}

	static void PlayLevel()
	{
		Player player = GameObject.Find("Player").GetComponent<Player>();
		Managers.Score.ScoreChanged += points => Say("Score: " + points + ", stars: " + Managers.Score.Stars);
		Host.Run(1, Frame);
		Say("Tap PLAY/PAUSE");
		Touches.Tap(GameObject.Find("PlayPauseButton"));
		GameObject jump = GameObject.Find("JumpButton");
		GameObject roll = GameObject.Find("RollButton");
		string[] triggers = { "Star", "Star Silver", "CheckPoint", "Goal" };
		int next = 0;
		string state = null;
		for (float t = 0; t < 10; t += Frame)
		{
			if (Near(t, 1.0f)) { Say("Press JUMP"); Touches.Press(jump, true); }
			if (Near(t, 1.3f)) Touches.Press(jump, false);
			if (Near(t, 3.0f)) { Say("Hold ROLL"); Touches.Press(roll, true); }
			if (Near(t, 4.0f)) { Say("Release ROLL"); Touches.Press(roll, false); }
			if (next < triggers.Length && player.transform.position.x >= GameObject.Find(triggers[next]).transform.position.x)
			{
				Say("Player runs into " + triggers[next]);
				Touches.Enter(GameObject.Find(triggers[next++]), player);
			}
			Host.Step(Frame);
			string now = player.SM.CurrentState.GetType().Name;
			if (now != state)
				Say("Player state: " + (state = now) + " at x = " + player.transform.position.x.ToString("0.0"));
		}
		ScorePanel panel = GameObject.Find("ScorePanel(Clone)").GetComponent<ScorePanel>();
		RunUntil(() => panel.ScoreLabel.text == Managers.Score.TotalPoints.ToString("00000#") && panel.Stars[2].spriteName != "", 10);
		Say("Score panel: level " + panel.PreviousLabel.text + " done, next " + panel.NextLabel.text + ", score "
			+ panel.ScoreLabel.text + ", stars " + string.Join(" ", Array.ConvertAll(panel.Stars, s => s.spriteName)));
	}

	static bool Near(float t, float mark)
	{
		return t <= mark && mark < t + Frame;
	}

	static void RunUntil(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += Frame)
			Host.Step(Frame);
		if (Application.loadedLevelName != shown)
			Say("Scene loaded: " + (shown = Application.loadedLevelName));
	}

	static void Say(string line)
	{
		Console.WriteLine("> " + line);
	}
}
