/*
 * Runs the loading screen. Awake frees unused assets and forces a collection. Start shows a random
 * tip and a background chosen by level number, waits, fades the black overlay out, then either
 * opens the garage or saves and loads a level. A nonzero PreviousLevel means the garage was opened
 * from inside a level, so that level is reloaded. Otherwise the checkpoint is cleared and the
 * saved current level is loaded.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
	public TweenColor BlackScreen;
	public UILabel Text;
	public string[] Tips;
	public Texture2D Red;
	public Texture2D Green;
	public Texture2D Blue;
	public Material Background;
	
	void Awake()
	{
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	
	IEnumerator Start ()
	{
		SetTips();
        SetBackground();
		
		yield return new WaitForSeconds( 4f );
		
		BlackScreen.to = new Color( 0, 0, 0, 0 );
		BlackScreen.Play( false );
		
		yield return new WaitForSeconds( 1.5f );
		
		if( DataManager.TempData.LoadGarage )
		{
			Application.LoadLevel( "Garage" );
		}
		else
		{
			// Data is saved only on the path to a level, not on the path back to the garage.
			DataManager.SaveGameData();
			
			yield return new WaitForSeconds( 1f );

			if( DataManager.TempData.PreviousLevel != 0 )
			{
				Application.LoadLevel( DataManager.TempData.PreviousLevel );				
				DataManager.TempData.PreviousLevel = 0;
			}
			else
			{
                DataManager.TempData.CheckPoint.Reset();
				Application.LoadLevel( DataManager.SavedData.Progress.CurrentLevel.Name );
			}
        }
	}
	
	void SetTips()
	{
		// The int overload of Random.Range excludes its upper bound, so every index from 0 to
		// Tips.Length - 1 can be picked.
		Text.text = Tips[Random.Range(0, Tips.Length)];
	}

    void SetBackground()
    {

        int level;

        // Non-numeric level names such as "ending" fall back to 0 and get the red background.
        if (!int.TryParse(DataManager.SavedData.Progress.CurrentLevel.Name, out level))
        {
            level = 0;
        }
        
        // Examples: "05" gives Red, "15" gives Green and "23" gives Blue.
        if (level >= 21)
        {
            Background.mainTexture = Blue;
        }
        else if (level >= 11)
        {
            Background.mainTexture = Green;
        }
        else
        {
            Background.mainTexture = Red;
        }
    }
}
