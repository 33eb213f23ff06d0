/*
 * Turns its UIPanel off while the level is paused and back on when it resumes. Handlers are added
 * in Start and removed in OnDisable, so an object that is disabled and then re-enabled stops
 * reacting.
 */
using UnityEngine;

public class DisablePanelOnPause : MonoBehaviour {

	void Start ()
	{
		Managers.Level.LevelStatePaused += OnLevelStatePaused;
		Managers.Level.LevelStateResumed += OnLevelStateResumed;
	}

	void OnDisable()
	{
		Managers.Level.LevelStatePaused -= OnLevelStatePaused;
		Managers.Level.LevelStateResumed -= OnLevelStateResumed;
	}
	
	void OnLevelStatePaused()
	{
        GetComponent<UIPanel>().enabled = false;
	}
	
	void OnLevelStateResumed()
	{
		GetComponent<UIPanel>().enabled = true;
	}
}
