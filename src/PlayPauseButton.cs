/*
 * One button that first starts the level, then switches between pause and resume. state follows
 * level events: 0 before start, 1 while running and 2 while paused. Only the level manager's
 * Started, Paused and Resumed events set it, not the click itself. Reaching the goal disables the
 * button and resumes a paused level.
 */
using UnityEngine;

public class PlayPauseButton : MonoBehaviour 
{
	UISprite buttonSprite;
	int state=0;
	// Use this for initialization
	void Start () 
	{
		Managers.Level.LevelStateStarted += 
			new System.Action(OnLevelStateStarted);
		Managers.Level.LevelStatePaused +=
			new System.Action(OnLevelStatePaused);
		Managers.Level.LevelStateResumed +=
			new System.Action(OnLevelStateResumed);
		
		NextLevelTrigger.GoalJustReached +=
			new System.Action(OnGoalJustReached);
		
		
		buttonSprite=GetComponentInChildren<UISprite>();
	}
	
	void OnClick()
	{
		//First play, change from start to play 
	   if(state==0 && !Managers.Level.IsCutscene &&!Managers.Cache.Player.SM.InState(PlayerTrickState.Instance))
	   {
	     // The first start is refused during a cutscene or while the player is in the trick state,
	     // so the click does nothing then.
	     Managers.Level.ChangeState(LevelState.Started);
	     return;
		}
		
		//Case when wants to pause
		if(state==1)
		{
		 // A click only requests the change; the sprite and state update when the level manager
		 // raises the matching event.
		 Managers.Level.ChangeState(LevelState.Paused);
		 return;
		} 
		//Case with pause wants to play again
		if(state==2)
		{
			Managers.Level.ChangeState(LevelState.Resumed);
		}
	}
	
	void OnLevelStateStarted()
	{
		state=1;
		buttonSprite.spriteName="button-pause";
		// While running, the pause icon shows at 0.2 alpha; the paused state shows the play icon
		// at full alpha.
		buttonSprite.alpha=0.2f;
	}
	
	void OnLevelStatePaused()
	{
		state=2;
		buttonSprite.spriteName="button-play";
		buttonSprite.alpha=1;
	}
	
	void OnLevelStateResumed()
	{
		state=1;
		buttonSprite.spriteName="button-pause";
		buttonSprite.alpha=0.2f;
	}
	
	void OnGoalJustReached()
	{
		// Turning off the collider stops later clicks from pausing after the goal.
		Disable();
		if(Managers.Level.CurrentState==LevelState.Paused)
		Managers.Level.ChangeState(LevelState.Resumed);
	}
	
	public void Enable()
	{
		collider.enabled=true;
	}
	
	public void Disable()
	{
		collider.enabled=false;
	}
	
	
	void OnDestroy()
	{
		// Removes the same handlers that Start added, including the static goal event.
		Managers.Level.LevelStateStarted -= 
			new System.Action(OnLevelStateStarted);
		Managers.Level.LevelStatePaused -= 
			new System.Action(OnLevelStatePaused);
		Managers.Level.LevelStateResumed -= 
			new System.Action(OnLevelStateResumed);
		NextLevelTrigger.GoalJustReached -=
			new System.Action(OnGoalJustReached);
	}
}
