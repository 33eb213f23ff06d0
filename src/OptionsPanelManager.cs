/*
 * Fills the option rows from saved options in Start. On click it writes the rows back, applies the
 * quality settings and saves the game data.
 */
using UnityEngine;
using JackNiks.GameData;
public class OptionsPanelManager : MonoBehaviour {
	public OptionRow Quality;
	public OptionRow FPS;
	public OptionRow Audio;
	public OptionRow Difficulty;
	public OptionRow Traps;
	GameOptions options;

	void Start () {
		options=DataManager.SavedData.Options;
		Quality.SetDefault(options.GraphicQuality);
		FPS.SetDefault(options.FPS);
		// Booleans map to row values as false to 1 and true to 2.
		Audio.SetDefault(options.AudioEnabled?2:1);
		// Difficulty is inverted: saved 2 shows row value 1 and anything else shows 2; OnClick
		// maps it back the same way.
		Difficulty.SetDefault(options.Difficulty==2?1:2);
		Traps.SetDefault(options.RandomizeTraps?2:1);
	}
	
	public void OnClick()
	{
		options.GraphicQuality=Quality.Value;
		options.FPS=FPS.Value;
		options.AudioEnabled=Audio.Value==1?false:true;
		options.Difficulty=Difficulty.Value==1?2:1;
		options.RandomizeTraps=Traps.Value==1?false:true;
		// Settings are applied before saving, so the new quality takes effect even if the save
		// does nothing more.
		QualityManager.ChangeSettings();
		DataManager.SaveGameData();
	}
}
