/*
 * Applies the saved options at start and whenever ChangeSettings is called: the quality level,
 * vSync and the master audio volume.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour
{

	void Start()
	{
		ChangeSettings();
	}
	
	public static void ChangeSettings()
	{
		// The stored quality is one-based, so a GraphicQuality of 3 selects quality index 2.
		QualitySettings.SetQualityLevel( DataManager.SavedData.Options.GraphicQuality-1, true );
        // An FPS option of 1 syncs to every second refresh, and any other value syncs to every
        // refresh.
        QualitySettings.vSyncCount = DataManager.SavedData.Options.FPS == 1 ? 2 : 1;

		AudioListener.volume = DataManager.SavedData.Options.AudioEnabled ? 1 : 0;
	}
}
