/*
 * Checks the game's start-up and its save file. Boot starts from the logo scene with no save file
 * and expects the menu, a target frame rate of 60, a newly written save and a GameStarted count of
 * 1. SaveFile drives DataManager directly through load, save, reset and delete. It counts the
 * saved and reset events with handlers that finally removes again, since the events are static and
 * later tests would otherwise run them.
 */
using System.IO;
using JackNiks.GameData;
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void Boot()
	{
		// Deleting the save that the GameTest constructor wrote makes this a first start, so the
		// later File.Exists check shows the boot writes the file anew.
		File.Delete(Saved);
		Host.Load("Logo");
		// After 15 seconds the logo scene is still loaded with its texture active; six more
		// seconds are expected to reach the menu.
		Frames(15);
		Assert.Equal("Logo", Application.loadedLevelName);
		Assert.True(GameObject.Find("LogoTexture").activeSelf);
		Frames(6);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.True(File.Exists(Saved));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GameStarted"));
		Assert.NotNull(GameObject.Find("MainPanel"));
	}

	[Fact]
	public void SaveFile()
	{
		int saved = 0, resetted = 0;
		System.Action onSaved = () => saved++, onReset = () => resetted++;
		DataManager.GameDataSaved += onSaved;
		DataManager.GameDataResetted += onReset;
		try
		{
			// A fresh GameData followed by LoadGameData reads back the first-run save from the
			// base constructor: graphic quality 2, FPS 2, audio on, difficulty 1, trap randomizing
			// off and GUI opacity 3.
			DataManager.SavedData = new GameData();
			DataManager.LoadGameData();
			GameOptions options = DataManager.SavedData.Options;
			Assert.Equal(new object[] { 2, 2, true, 1, false, 3 }, new object[] { options.GraphicQuality, options.FPS, options.AudioEnabled, options.Difficulty, options.RandomizeTraps, options.OpacityGUI });

			DataManager.SavedData.Progress.SetOrCreateCurrentLevel("03");
			DataManager.SavedData.Bonus.Points = 7;
			DataManager.SavedData.Options.AudioEnabled = false;
			DataManager.SavedData.Options.RandomizeTraps = true;
			DataManager.SavedData.Statistics.IncreaseStat("Jumps", 4);
			// Saving must raise GameDataSaved once, and a reload must return each changed value.
			DataManager.SaveGameData();
			Assert.Equal(1, saved);
			DataManager.LoadGameData();
			Assert.Equal("03", DataManager.SavedData.Progress.CurrentLevel.Name);
			Assert.Equal(7, DataManager.SavedData.Bonus.Points);
			Assert.False(DataManager.SavedData.Options.AudioEnabled);
			Assert.Equal(4, DataManager.SavedData.Statistics.GetStat("Jumps"));

			// Reset clears the current level, the bonus points and the trap option, but the audio
			// choice and the Jumps statistic keep their saved values.
			DataManager.ResetGameData();
			Assert.Equal(1, resetted);
			DataManager.LoadGameData();
			Assert.Null(DataManager.SavedData.Progress.CurrentLevel);
			Assert.Equal(0, DataManager.SavedData.Bonus.Points);
			Assert.False(DataManager.SavedData.Options.RandomizeTraps);
			Assert.False(DataManager.SavedData.Options.AudioEnabled);
			Assert.Equal(4, DataManager.SavedData.Statistics.GetStat("Jumps"));

			// Once the data is deleted, a further reset raises no GameDataResetted event, so the
			// count stays at 1.
			DataManager.DeleteGameData();
			Assert.False(File.Exists(Saved));
			DataManager.ResetGameData();
			Assert.Equal(1, resetted);
		}
		finally
		{
			DataManager.GameDataSaved -= onSaved;
			DataManager.GameDataResetted -= onReset;
		}
	}
}
