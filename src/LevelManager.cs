using System;
using UnityEngine;

// manager per le statistiche della partita corrente
public class LevelManager : MonoBehaviour {
	
	// eventi per definizione dello stato del livello corrente
	public event Action LevelStateIdle;
	public event Action LevelStatePaused;
	public event Action LevelStateStarted;
	public event Action LevelStateResumed;
	public event Action LevelStateCompleted;
	public event Action LevelStateFailed;
	
	private bool started;
	public bool Started {
		get {
			return started;
		}
	}
	
	private bool paused;
	public bool Paused {
		get {
			return paused;
		}
	}
	
	public bool IsCutscene {
		get;
		set;
	}
	
	private LevelState previousState;
	private LevelState currentState;
	private bool wasIdle;
	
	public LevelState CurrentState {
		get{
			return currentState;
		}
	}
	
	public LevelState PreviousState {
		get{
			return previousState;
		}
	}
	
	#region OnEnable/OnDisable
	/// <summary>
	/// The temp stats are reset before the subscriptions. Every += here has a matching -= in
	/// OnDisable, so the static NextLevelTrigger, Player and Elicopter events drop this instance
	/// when the level reloads.
	/// </summary>
	private void OnEnable()	{
		// resetto le statistiche per questo livello
		DataManager.SavedData.Statistics.ResetTempStats();
			
		LevelStatePaused += OnLevelStatePaused;
		LevelStateResumed += OnLevelStateResumed;
		LevelStateStarted += OnLevelStateStarted;
		
		NextLevelTrigger.GoalReached += OnGoalReached;
		Player.Dead += OnPlayerDead;
		
		Elicopter.ElicopterDead += OnPlayerDead;
			
		// logga solo se la build e` di debug
		if (Debug.isDebugBuild) {
			Debug.Log("Started Level " + Application.loadedLevelName);
		}
	}
	
	private void OnDisable() {
		LevelStatePaused -= OnLevelStatePaused;
		LevelStateResumed -= OnLevelStateResumed;
		LevelStateStarted -= OnLevelStateStarted;
		
		NextLevelTrigger.GoalReached -= OnGoalReached;
		Player.Dead -= OnPlayerDead;
		
		Elicopter.ElicopterDead -= OnPlayerDead;
		
		// logga solo se la build e` di debug
		if (Debug.isDebugBuild) {
			Debug.Log("Exited Level " + Application.loadedLevelName);
		}
	}
    #endregion
	
	#region StateMan
	
	// metodo che cambia lo stato del livello e chiama gli eventi per l'aggiornamento
	public void ChangeState (LevelState state) {
		if (Debug.isDebugBuild) {
			Debug.Log("Level State changed from: " + currentState + " to " + state);
		}
		// previousState is saved before any event fires, so OnLevelStatePaused can check whether
		// the pause interrupted Idle.
		previousState = currentState;
		currentState = state;
		switch (state)
		{
		case LevelState.Idle:
			if (LevelStateIdle != null) {
				LevelStateIdle();	
			}
			break;
		case LevelState.Started:
			if (LevelStateStarted != null) {
				LevelStateStarted();	
			}
			break;
		case LevelState.Paused:
			if (LevelStatePaused != null) {
				LevelStatePaused();
			}
			break;
		case LevelState.Resumed:
			if (LevelStateResumed != null) {
				LevelStateResumed();
			}
			break;
		case LevelState.Completed:
			if (LevelStateCompleted != null) {
				LevelStateCompleted();
			}
			break;
		case LevelState.Failed:
			if (LevelStateFailed != null) {
				LevelStateFailed();
			}
			break;
		default:
			break;
		}
	}
	#endregion
	
	// evento trokka quando si arriva alla fine del livello
	private void OnGoalReached(object sender, NextLevelArgs levelArgs)
	{
		DataManager.UpdateSavedData(levelArgs);
		ChangeState(LevelState.Completed);
	}
	
	// trokkate varie per modificare lo stato del livello corrente
	private void OnLevelStateStarted() {
		this.started = true;
	}
	
	/// <summary>
	/// Resumed is never kept as currentState. It is replaced by Idle or Started, whichever was
	/// running before the pause. wasIdle is cleared only when it is used here.
	/// </summary>
	private void OnLevelStateResumed() {
		if (wasIdle) {
			this.currentState = LevelState.Idle;
			this.wasIdle = false;
		} else {
			this.currentState = LevelState.Started;
		}
		this.paused = false;
	}
	
	/// <summary>
	/// The bullet manager stores the current timescale before time is frozen at zero. Raising
	/// Paused while already paused would overwrite that stored value.
	/// </summary>
	private void OnLevelStatePaused() {
		DataManager.SavedData.Statistics.IncreaseStat("GamePaused", 1);
		if (previousState == LevelState.Idle) {
			wasIdle = true;
		}
		paused = true;
		Managers.Bullet.SetPreviousTimescale();
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// One handler serves both Player.Dead and Elicopter.ElicopterDead, so its signature must stay
	/// (string, Vector3).
	/// </summary>
	private void OnPlayerDead(string name, Vector3 position)	{
		DataManager.SavedData.Statistics.IncreaseStat("Deaths", 1);
		System.GC.Collect();
		// Failed listeners run before the reload is scheduled. The same scene index is loaded
		// again 1.2 seconds later.
		ChangeState (LevelState.Failed);
		// ricarica se stesso
		StartCoroutine(ApplicationExtensions.LoadLevelInSeconds(Application.loadedLevel, 1.2f));
	}
	
	/// <summary>
	/// Unity passes true when the app goes to the background. Only a run that has started, is not
	/// already paused and is not completed moves to Paused.
	/// </summary>
	private void OnApplicationPause(bool focusLost)	{
		// trokka quando si perde FOCUS e quando premo il tasto HOME del telefono
		if ( focusLost && this.Started && this.CurrentState != LevelState.Paused && this.CurrentState != LevelState.Completed ) {
			ChangeState(LevelState.Paused);
		}
	}
}
