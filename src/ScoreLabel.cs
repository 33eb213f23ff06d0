/*
 * Shows the score as six zero-padded digits, updated on each ScoreChanged event; for example, 42
 * shows as 000042.
 */
using UnityEngine;

public class ScoreLabel : MonoBehaviour 
{
	private UILabel scoreLabel;

	// Use this for initialization
	void Start () 
	{
		Managers.Score.ScoreChanged += 
			new System.Action<int>(OnScoreChanged);
		scoreLabel=GetComponent<UILabel>();
	}
	
	void OnScoreChanged(int points)
	{
		scoreLabel.text=points.ToString("000000");
	}
	
	void OnDisable()
	{
		// Unsubscribing in OnDisable means a disabled label stops updating, and nothing
		// re-subscribes when it is enabled again.
		Managers.Score.ScoreChanged-=OnScoreChanged;
	}
}
