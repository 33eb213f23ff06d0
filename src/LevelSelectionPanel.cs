/*
 * Plays this object's animation whenever any LevelButton raises LevelSelected. It subscribes in
 * Start and unsubscribes in OnDestroy.
 */
using UnityEngine;

public class LevelSelectionPanel : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		LevelButton.LevelSelected+=
			new System.Action(OnLevelSelected);
	}
	
	void OnDestroy()
	{
		LevelButton.LevelSelected-=
			new System.Action(OnLevelSelected);
	}

	void OnLevelSelected()
	{
		animation.Play();
	}
}
