/*
 * A confirmation panel: Yes adds one to the "GameResetted" statistic, then calls
 * DataManager.ResetGameData.
 */
using UnityEngine;

public class ResetPanel : MonoBehaviour {
	
	public GameObject YesButton;
	public GameObject NoButton;
	
	void Start () {
		UIEventListener.Get(YesButton).onClick+=
			new UIEventListener.VoidDelegate(OnYesButtonClick);
	}
	
	void OnYesButtonClick(GameObject go)
	{
		// The statistic is increased before the reset call.
		DataManager.SavedData.Statistics.IncreaseStat("GameResetted",1);
		DataManager.ResetGameData();
	}
}
