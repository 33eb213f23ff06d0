/*
 * Shows Layout while the level is paused and hides it on resume, and labels it with the current
 * level's name from saved progress. Start subscribes to the level manager's pause and resume
 * events, and OnDestroy removes the same handlers.
 */
using UnityEngine;

public class CurrentLevelOnPause : MonoBehaviour {
	public UILabel LevelLabel;
	public GameObject Layout;
	
	void Start () 
	{
		Managers.Level.LevelStatePaused+=
			new System.Action(OnLevelStatePaused);
		Managers.Level.LevelStateResumed+=
			new System.Action(OnLevelStateResumed);
		// With no current level, the label keeps its authored text.
		if(DataManager.SavedData.Progress.CurrentLevel!=null)
		LevelLabel.text=DataManager.SavedData.Progress.CurrentLevel.Name;
	}
	void OnLevelStatePaused()
	{
		NGUITools.SetActive(Layout,true);
	}
	
	void OnLevelStateResumed()
	{
		NGUITools.SetActive(Layout,false);
	}
	
	void OnDestroy()
	{
		Managers.Level.LevelStatePaused-=
			new System.Action(OnLevelStatePaused);
		Managers.Level.LevelStateResumed-=
			new System.Action(OnLevelStateResumed);
	}
}
