/*
 * Drives the in-game HUD from level and item events. Touched items spawn floating score or message
 * texts, and pause or completion shows a black overlay. Completion also adds the score panel as a
 * child, and reaching the goal schedules the top and bottom panels for destruction. Subscriptions
 * are made in Start and removed in OnDisable.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    public GameObject ScorePanel;
	public GameObject GUITopPanel;
    public GameObject GUIBottomPanel;
    public GameObject FText;
    public GameObject FText100;
    public GameObject FText200;
    public UISlicedSprite BlackScreen;

	void Start()
	{
		Managers.Level.LevelStatePaused += OnLevelStatePaused;
		Managers.Level.LevelStateResumed += OnLevelStateResumed;
        Managers.Level.LevelStateCompleted += OnLevelStateCompleted;

        NextLevelTrigger.GoalJustReached += OnGoalJustReached;
		Item.Touched += OnItemTouched;
	}
	
	void OnDisable()
	{
		Managers.Level.LevelStatePaused -= OnLevelStatePaused;
		Managers.Level.LevelStateResumed -= OnLevelStateResumed;
        Managers.Level.LevelStateCompleted -= OnLevelStateCompleted;

        NextLevelTrigger.GoalJustReached -= OnGoalJustReached;
        Item.Touched -= OnItemTouched;
	}
	
	void OnItemTouched( object obj, InteractiveItemArgs e )
	{
		// Only 100 and 250 points have their own prefabs, and 250 uses FText200. Any other item
		// shows floating text only when its Message is non-empty; otherwise nothing is spawned.
		if( e.Points == 100 )
		{
			LightSpawner.Spawn( FText100, e.Position, Quaternion.identity );
		}
		else if( e.Points == 250 )
		{
			LightSpawner.Spawn( FText200, e.Position, Quaternion.identity );
		}
		else if( e.Message.Length > 0 )
		{
			// The generic FText prefab gets its text, size and lifetime from the item's inspector
			// data.
			LightSpawner.Spawn( FText, e.Position, Quaternion.identity ).GetComponent< FloatingText >().Show( e.Message, e.MessageSize, e.DestroyAfterSeconds );
		}
	}
	
	void OnGoalJustReached()
	{
        UpdateManager.AddDestroy(GUITopPanel, 0.001f);
        UpdateManager.AddDestroy(GUIBottomPanel, 0.001f);
	}
	
    void OnLevelStateCompleted()
    {
		// The overlay stays on after completion, because only OnLevelStateResumed hides it.
		BlackScreen.enabled = true;
        NGUITools.AddChild(gameObject, ScorePanel);
    }

	void OnLevelStatePaused()
	{
		BlackScreen.enabled = true;
	}
	
	void OnLevelStateResumed()
	{
		BlackScreen.enabled = false;
	}
}
