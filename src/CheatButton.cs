/*
 * Start shows the texture names of an atlas and a font. A click marks the levels "00" to "29" and
 * "ending" as reached, sets the bonus points to 50, records the game as completed and raises the
 * static OnCheat event.
 */
using UnityEngine;

public class CheatButton : MonoBehaviour {
	
	public static event System.Action OnCheat;
	
	public UIAtlas atlas;
	public UILabel label;
	
	public UIFont natlas;
	public UILabel nlabel;
	
	void Start()
	{
		label.text = atlas.texture.name;
		nlabel.text = natlas.texture.name;
	}
	
	void OnClick()
	{
		// The "0#" format pads to two digits, so 5 becomes "05" and 29 stays "29".
		for( int a = 0; a <= 29; a++ )
		{
			DataManager.SavedData.Progress.SetOrCreateCurrentLevel( a.ToString("0#") );
		}

        DataManager.SavedData.Bonus.Points = 50;
        DataManager.SavedData.Progress.SetOrCreateCurrentLevel( "ending" );
        DataManager.SavedData.Statistics.SetStat("GameCompleted", 1);
		
		if( OnCheat != null )
		{
			OnCheat();
		}
	}
}
