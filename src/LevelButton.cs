/*
 * A level-select entry that shows the saved score and stars for LevelName. It can be clicked only
 * when that level exists in progress, ForceUnlock is set, or the cheat event fires. Start caches
 * the button components, subscribes to the data-reset and cheat events, and runs CheckLevelStatus.
 * Clicking an unlocked entry makes LevelName current, loads the loading scene after 2 seconds and
 * raises LevelSelected.
 */
using UnityEngine;
using JackNiks.GameData;
public class LevelButton : MonoBehaviour 
{
	public UISlicedSprite Box;
	public UILabel LevNumberLabel;
	public UILabel ScoreLabel;
	public UISprite Stars;
	public string LevelName;
	public bool ForceUnlock;
	
	public static event System.Action LevelSelected;
	
	private JackNiks.GameData.GameLevel level;
	private bool unlocked;
	
	private UIButtonPlayAnimation buttonAnimation;
	private UIButtonScale buttonScale;
	
	private Color initialColor;
	// Use this for initialization
	
	void Start () 
	{
		buttonAnimation=GetComponent<UIButtonPlayAnimation>();
		buttonScale=GetComponent<UIButtonScale>();
		DataManager.GameDataResetted+=
			new System.Action(CheckLevelStatus);
		CheatButton.OnCheat+=
			new System.Action(OnCheat);
		
		// The original score color is kept so that a locked level can restore it, undoing the red
		// hardcore tint.
		if(ScoreLabel)
		  initialColor=ScoreLabel.color;
		CheckLevelStatus();
			
		// The press animation and scale feedback are turned on here only if the level is unlocked
		// at start.
		if(unlocked)
		{
			buttonAnimation.enabled=true;
			buttonScale.enabled=true;
		}
		
	}
	
	public void CheckLevelStatus()
	{
		if(DataManager.SavedData.Progress.LevelExist(LevelName)==true){
			level=DataManager.SavedData.Progress.GetLevel(LevelName);
		}
		
		else level=null;
		
		if(level!=null)
		{
			if(ScoreLabel!=null)
			  ScoreLabel.text=level.Score.ToString("00000#");
			if(Stars!=null)
				Stars.spriteName="stars-"+level.Stars;
			collider.enabled=true;
			// Hardcore clears are marked by a red score.
			if(level.Hardcore && ScoreLabel!=null)
			{
				ScoreLabel.color=Color.red;
			}
			unlocked=true;
		}
		else if(ForceUnlock)
		{
			if(ScoreLabel!=null)
			  ScoreLabel.text="999999";
			if(Stars!=null)
				Stars.spriteName="stars-3";
			collider.enabled=true;
			unlocked=true;
		}
		else
		{
			
			if(Stars!=null)
			{
				Stars.spriteName="stars-0";
				if(ScoreLabel!=null)
				  ScoreLabel.color=initialColor;
			}
				
			if(ScoreLabel!=null)
			  ScoreLabel.text="000000";
			// Locked entries are dimmed to half alpha and lose their collider, so OnClick can't
			// fire.
			Box.alpha=0.5f;
			LevNumberLabel.alpha=0.5f;
			collider.enabled=false;
			unlocked=false;
		}
	}
	
	private void OnClick()
	{
		if(unlocked==true || ForceUnlock==true){
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel(LevelName);
		// LevelName is only recorded as current; the scene loaded after 2 seconds is "loading",
		// not LevelName itself.
		StartCoroutine(ApplicationExtensions.LoadLevelInSeconds("loading",2));
		if(LevelSelected!=null)LevelSelected();
		}
	}
	
	void OnCheat()
	{
		// Unlocks the entry for display and clicks without changing saved progress.
		unlocked=true;
		LevNumberLabel.alpha=1;
		Box.alpha=1;
		collider.enabled=true;
		buttonAnimation.enabled=true;
		buttonScale.enabled=true;
	}
	
	void OnDestroy()
	{
		// Removes the same handlers that Start added to the static events.
		DataManager.GameDataResetted-=
			new System.Action(CheckLevelStatus);
		CheatButton.OnCheat-=
			new System.Action(OnCheat);
	}
}
