// The base of the tests: a fresh engine, a first-run save file in a folder of its own, the game's
// scenes registered, and helpers to play frames and find objects.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected const float Frame = 1f / 30f;

	protected GameTest()
	{
		Host.Reset();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "runner-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Application.persistentDataPath);
		DataManager.TempData = new DataManager.Temp();
		DataManager.LoadGameData();
		PlayGameServices.signOut();
		PlayGameServices.Unlocked.Clear();
		PlayGameServices.Increments.Clear();
		PlayGameServices.Scores.Clear();
		AudioListener.volume = 1;
		QualitySettings.SetQualityLevel(2, true);
		Scenes.RegisterAll();
	}

	public void Dispose()
	{
		Host.Reset();
		Directory.Delete(Application.persistentDataPath, true);
	}

	protected static void Frames(float seconds)
	{
		Host.Run(seconds, Frame);
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// Loads level 01 as the current level, with what extra adds to it.
	/// </summary>
	protected static Player PlayLevel(Action extra = null, bool start = true)
	{
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel("01");
		Host.RegisterLevel("01", () => { Scenes.Level(); if (extra != null) extra(); });
		Host.Load("01");
		Host.Step(Frame);
		if (start)
			Touches.Tap(GameObject.Find("PlayPauseButton"));
		return Managers.Cache.Player;
	}

	protected static string Saved
	{
		get { return Path.Combine(Application.persistentDataPath, "jack.bin"); }
	}
}
