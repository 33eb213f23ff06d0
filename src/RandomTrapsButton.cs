/*
 * Switches the saved RandomizeTraps option on click and colors Label to match. OnEnable turns on
 * the collider only once the "GameCompleted" statistic is at least 1, and nothing here turns it
 * off.
 */
using UnityEngine;

public class RandomTrapsButton : MonoBehaviour {
	public UILabel Label;
	public Color enabledColor;
	public Color disabledColor;
	
	void OnEnable()
	{
		if(DataManager.SavedData.Statistics.GetStat("GameCompleted")>=1)
		{
			collider.enabled=true;
		}
		
		// Only the enabled color is applied here; otherwise the label keeps its authored color.
		if(DataManager.SavedData.Options.RandomizeTraps==true)
		{
			Label.color=enabledColor;
		}
	}
	
	void OnClick()
	{
		if(DataManager.SavedData.Options.RandomizeTraps==true)
		{
			Label.color=disabledColor;
			DataManager.SavedData.Options.RandomizeTraps=false;
		}
		
		else
		{
			Label.color=enabledColor;
			DataManager.SavedData.Options.RandomizeTraps=true;
		}
	}
}
