/*
 * Controls the pause menu. A pause plays the menu animation forward unless the level is completed,
 * and a resume plays it back. Restart, Garage and Main Menu each reset the time scale before
 * leaving the scene. Garage also records the current level index so the Loading scene returns to
 * it. Level completion disables this component.
 */
using UnityEngine;

public class PauseMenuPanel : MonoBehaviour
{
    private UIButtonPlayAnimation PauseMenu;
    public GameObject GarageButton;
    public GameObject RestartButton;
    public GameObject MainMenuButton;

	void Start()
	{
		UIEventListener.Get( RestartButton ).onClick += OnRestartButtonClick;
		UIEventListener.Get( GarageButton ).onClick += OnGarageButtonClick;
		UIEventListener.Get( MainMenuButton ).onClick += OnMainMenuButtonClick;        
		
		Managers.Level.LevelStatePaused += OnLevelStatePaused;
		Managers.Level.LevelStateResumed += OnLevelStateResumed;
		Managers.Level.LevelStateCompleted += OnLevelStateCompleted;

        PauseMenu = GetComponent< UIButtonPlayAnimation >();
	}
	
	void OnRestartButtonClick( GameObject go )
	{
		DataManager.TempData.CheckPoint.Reset();
        // Resetting here keeps a changed time scale from carrying into the reloaded scene.
        Managers.Bullet.ResetTimescale();
		Application.LoadLevel( Application.loadedLevel );
	}
	
	void OnGarageButtonClick( GameObject go )
	{
		DataManager.TempData.CheckPoint.Reset();
        Managers.Bullet.ResetTimescale();
		// Loading reloads this index after the garage; an index of 0 is read there as no stored
		// level.
		DataManager.TempData.PreviousLevel = Application.loadedLevel;
		Application.LoadLevel( "Garage" );
	}
    
    void OnMainMenuButtonClick( GameObject go )
	{
        Managers.Bullet.ResetTimescale();
		Application.LoadLevel( "Menu" );
	}
	
	void OnLevelStatePaused()
	{
		// A pause raised while the level is already completed does not open the menu.
		if( Managers.Level.CurrentState != LevelState.Completed )
		{
			// UIButtonPlayAnimation's Play(bool) runs its animation forward for true and in
			// reverse for false.
			PauseMenu.SendMessage( "Play", true );
		}
	}
	
	void OnLevelStateResumed()
	{
		PauseMenu.SendMessage( "Play", false );
	}
	
	void OnLevelStateCompleted()
	{
		// Disabling stops only Unity callbacks on this component; the level event handlers stay
		// subscribed until OnDestroy.
		enabled = false;
	}
	
	void OnDestroy()
	{
		Managers.Level.LevelStatePaused -= OnLevelStatePaused;
		Managers.Level.LevelStateResumed -= OnLevelStateResumed;	
		Managers.Level.LevelStateCompleted -= OnLevelStateCompleted;
	}
}
