/*
 * Plays the startup intro. Awake sets the frame rate and initializes the Play Games client. Start
 * then steps through the splash screens with timed waits, using the BlackScreen tween for fades:
 * Show tweens to opaque white and Hide tweens back to transparent. It ends in LoadDataAndMenu,
 * which loads the saved data, counts a "GameStarted" statistic and opens the Menu scene. A click
 * skips straight to the same load, and the loading flag lets it run only once.
 */
using System.Collections;
using UnityEngine;

public class Logo : MonoBehaviour
{
	public GameObject RenmeRel;
	public GameObject LogoTexture;
	public GameObject Melmetra;
	public TweenColor BlackScreen;	
	public int FPS = 60;
	
	private bool loading;
	
	void Awake()
	{
		// ScorePanel reads targetFrameRate and slows its star timing when it is 30.
		Application.targetFrameRate = this.FPS;			
		PlayGameServices.init("YOUR_CLIENT_ID.apps.googleusercontent.com", false, true, true);
		
	}
	
	IEnumerator Start ()
	{
		RenmeRel.SetActive( true );
			
		yield return new WaitForSeconds( 6f );
		
		BlackScreen.to = new Color( 0, 0, 0, 0 );
		BlackScreen.Play( false );
		
		yield return new WaitForSeconds( 1f );
		
		RenmeRel.SetActive( false );
		
		yield return new WaitForSeconds( 1f );
		
		Melmetra.SetActive( true );
		Show();
		
		yield return new WaitForSeconds( 3f );
		
		Hide();
		
		yield return new WaitForSeconds( 1f );
		
		Melmetra.SetActive( false );
		LogoTexture.SetActive( true );
		
		yield return new WaitForSeconds( 1f );
		audio.Play();
		// The duration is set only here, so this Show and Hide take 1.5 seconds while the earlier
		// fades use the tween's inspector duration.
		BlackScreen.duration = 1.5f;
		
		Show();
		
		yield return new WaitForSeconds( 4f );
		
		Hide();
		
		yield return new WaitForSeconds( 2f );
		
		LogoTexture.SetActive( false );
		// If a click already started loading, this call ends at once and the click's load
		// proceeds.
		yield return StartCoroutine( LoadDataAndMenu() );
	}
	
	public void Show()
	{
		BlackScreen.from = new Color( 0f, 0f, 0f, 0f );
		BlackScreen.to = new Color( 1f, 1f, 1f, 1f );
		// Reset rewinds the tween so it plays from the new from color instead of from where it
		// stopped.
		BlackScreen.Reset();
		BlackScreen.Play( false );
	}
	
	public void Hide()
	{
		BlackScreen.from = new Color( 1f, 1f, 1f, 1f );
		BlackScreen.to = new Color( 0f, 0f, 0f, 0f );
		BlackScreen.Reset();
		BlackScreen.Play( false );
	}

	public void OnClick()
	{
		StartCoroutine ( LoadDataAndMenu ( ) );
	}
	
	public IEnumerator LoadDataAndMenu()
	{
		// Only the first tap or the end of the intro loads the menu.
		if (loading)
			yield break;
		loading = true;
		
		DataManager.LoadGameData();
		
		// The menu loads about one second after the saved data is read.
		yield return new WaitForSeconds( 1f );
        DataManager.SavedData.Statistics.IncreaseStat("GameStarted", 1);
		Application.LoadLevel( "Menu" );
	}
}
