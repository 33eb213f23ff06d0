/*
 * Switches the saved difficulty between 1 and 2 on each click, using EnabledColor on the label for
 * 2 and DisabledColor for 1.
 */
using UnityEngine;

public class DifficultyLevelButton : MonoBehaviour {
	
	public UILabel ButtonLabel;
	public Color EnabledColor;
	public Color DisabledColor;
	
	void Start()
	{
		if(DataManager.SavedData.Options.Difficulty==2)
		{
			ButtonLabel.color=EnabledColor;
		}
	}
	
	void OnClick()
	{
		// Any value other than 1, including 2, switches to 1.
		if(DataManager.SavedData.Options.Difficulty==1)
		{
			DataManager.SavedData.Options.Difficulty=2;
			ButtonLabel.color=EnabledColor;
		}
		else
		{
			DataManager.SavedData.Options.Difficulty=1;
			ButtonLabel.color=DisabledColor;
		}
	}
}
