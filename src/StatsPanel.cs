/*
 * A menu panel for the PlayGameServices API. The achievements and leaderboards buttons show their
 * screens when signed in and start authentication otherwise. Logout signs out only when signed in.
 * Handlers are added in Awake and removed in OnDestroy.
 */
using UnityEngine;

public class StatsPanel : MonoBehaviour 
{
	public GameObject Achievements;
	public GameObject Scores;
	public GameObject Logout;
	
	void Awake()
	{
		UIEventListener.Get(Achievements).onClick+=
			new UIEventListener.VoidDelegate(OnAchievementsButtonClick);
		UIEventListener.Get(Scores).onClick+=
			new UIEventListener.VoidDelegate(OnScoresButtonClick);
		UIEventListener.Get(Logout).onClick +=
			new UIEventListener.VoidDelegate(OnLogoutButtonClick);
	}
	
	void OnDestroy()
	{
		
		UIEventListener.Get(Achievements).onClick-=
			new UIEventListener.VoidDelegate(OnAchievementsButtonClick);
		UIEventListener.Get(Scores).onClick-=
			new UIEventListener.VoidDelegate(OnScoresButtonClick);
		UIEventListener.Get(Logout).onClick -=
			new UIEventListener.VoidDelegate(OnLogoutButtonClick);
	}	
	
	void OnEnable()
	{	
		// Each time the panel is enabled, a signed-out user is asked to authenticate.
		if(!PlayGameServices.isSignedIn())
		   PlayGameServices.authenticate();
	}
	
	
	void OnAchievementsButtonClick(GameObject go)
	{
		if(PlayGameServices.isSignedIn())
		{
				PlayGameServices.showAchievements();
		}
		else
		{
			// When signed out, the click only starts authentication; the user must click again to
			// see achievements.
			PlayGameServices.authenticate();
		}
	}
	
	void OnScoresButtonClick (GameObject go) 
	{
		if(PlayGameServices.isSignedIn())
		{
			PlayGameServices.showLeaderboards();
		}
		else
		{
			// When signed out, the click starts authentication instead of showing leaderboards.
			PlayGameServices.authenticate();
		}
	}	
	
	void OnLogoutButtonClick(GameObject go)
	{
		if(PlayGameServices.isSignedIn())
		{   PlayGameServices.signOut();
			
			
		}
		
	}
}
