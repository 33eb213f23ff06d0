using System;
using System.IO;
using ProtoBuf;
using UnityEngine;

public static class DataManager
{
	/// <summary>
	/// The save file is stored at persistentDataPath/jack.bin.
	/// </summary>
	const string SAVE_FILE_NAME = "jack.bin";
	/// <summary>
	/// This cap is passed to IncreasePoints for garage tuning points.
	/// </summary>
	const int MAX_TUNING_POINTS = 32;
	
	public static JackNiks.GameData.GameData SavedData = new JackNiks.GameData.GameData();
	public static Temp TempData = new Temp();
	
	public class Temp 
	{
		public int PreviousLevel;
		public bool LoadGarage;
		
		public CheckPointData CheckPoint = new CheckPointData(); 
	}
	
	public class CheckPointData 
	{
		public string Level;
		public Vector3 Position = Vector3.zero;
		public int PreviousScore;
		public int PreviousBullets;
		
		public void Reset () 
		{ 
			Level = string.Empty;
			Position = Vector3.zero;
			PreviousScore = 0;
			PreviousBullets = 0;
		}
		
		public bool Valid
		{
			// A checkpoint at the origin counts as none. A checkpoint from another scene is
			// ignored because Level must match the loaded scene's name.
			get { return Position != Vector3.zero && Level == Application.loadedLevelName; }
		}
	}
	
	#region Events
	public static event System.Action GameDataSaved;
	public static event System.Action GameDataResetted;
	#endregion
	
	/// <summary>
	/// Save the game data via ProtoBuff.
	/// </summary>
	public static void SaveGameData()
	{
		JackSerializer serializer = new JackSerializer();
		
		// Save RentaVia.GameData into our file
		using (FileStream stream = File.Create(Application.persistentDataPath + "/" + SAVE_FILE_NAME))
		{
			serializer.Serialize(stream, SavedData);
			
			// Tell whoever is listening that we have done saving
			if (GameDataSaved != null)
				GameDataSaved();
			
			if (Debug.isDebugBuild) Debug.Log("Saving data...");
		}
	}
	
	/// <summary>
	/// Loads the game data.
	/// </summary>
	public static void LoadGameData ()
	{
		// Load instead
		if (File.Exists(Application.persistentDataPath + "/" + SAVE_FILE_NAME))
		{
			JackSerializer serializer = new JackSerializer();

			// Read our user data file, then deserialize it
			using (FileStream stream = File.OpenRead(Application.persistentDataPath + "/" + SAVE_FILE_NAME))
			{
				// This replaces SavedData entirely, and none of the first-run defaults below are
				// applied.
				SavedData = (JackNiks.GameData.GameData)serializer.Deserialize(stream, null, typeof(JackNiks.GameData.GameData));
			}
			
			if (Debug.isDebugBuild) Debug.Log("Loading save file...");
		}
		else
		{
			if (Debug.isDebugBuild) Debug.Log("Initializing new save file...");

			// save new game data
			SavedData = new JackNiks.GameData.GameData();

			// On first run, options and stats are set up and then written at once, so the file
			// exists on the next launch.
			InitializeOptions();
			
			// Set another important fields
			SavedData.Statistics.InitializeBaseStats();
			SavedData.Statistics.InitializeTempStats();
			SavedData.Options.OpacityGUI = 3; // its max value
			
			// Save data
			SaveGameData();
		}
	}
	
	/// <summary>
	/// Reset player progress
	/// </summary>
	public static void ResetGameData()
	{
		// With no save file, nothing is reset and GameDataResetted is not raised.
		if (File.Exists(Application.persistentDataPath + "/" + SAVE_FILE_NAME))
		{
			SavedData.Reset();
			SavedData.Options.RandomizeTraps = false;
			
			if (Debug.isDebugBuild) Debug.Log("Resetted");
			
			// Tell whoever is listening that we have done deleting
			if (GameDataResetted != null)
				GameDataResetted();
			
			SaveGameData();
		}
	}
	
	public static void DeleteGameData()
	{
		if (File.Exists(Application.persistentDataPath + "/" + SAVE_FILE_NAME))
		{
			File.Delete(Application.persistentDataPath + "/" + SAVE_FILE_NAME);
		}
	}
	
	#region Ingame Functions
	public static void UpdateSavedData (NextLevelArgs levelArgs)
	{
		// Start updating progress
		bool newLevelCompleted;
		
		// Check if player is on hard mode
		bool isHardMode = SavedData.Options.Difficulty == 2 ? true : false;
		
		SavedData.Progress.SetCurrentLevelCompleted(levelArgs.NextLevel, out newLevelCompleted, Managers.Score.TotalPoints, Managers.Score.Stars, SavedData.Options.Difficulty, isHardMode);
		
		// Decide what to do with points for garage update
		if (newLevelCompleted)
		{
			// Give level's points for newly completed level
			SavedData.Bonus.IncreasePoints(levelArgs.GaragePoints, MAX_TUNING_POINTS);
		}
		
		// Check if this is final level and GameCompleted value is set to true
		if (levelArgs.GameCompleted)
		{
			// GameCompleted takes precedence, so the garage is never queued after the final level.
			SavedData.Statistics.IncreaseStat("GameCompleted", 1);
		}
		else if (!levelArgs.SkipGarage)
		{
			// Sometimes garage should be skipped - for living room level and after completion of game
			TempData.LoadGarage = true;
		}
		
		SaveGameData();
	}
	
	/// <summary>
	/// Initialize graphic, fps, sound, difficulty options.
	/// </summary>
	public static void InitializeOptions()
	{
		SavedData.Options.GraphicQuality = 2;
		SavedData.Options.FPS = 2;
		SavedData.Options.AudioEnabled = true;
		SavedData.Options.Difficulty = 1;
		SavedData.Options.RandomizeTraps = false;
	}
	#endregion
}
