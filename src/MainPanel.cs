/*
 * The main menu panel. Start wires its four buttons. Play closes this panel and toggles the level
 * selection panel, Options and Extra switch to those panels, and Quit exits the application. Start
 * also toggles this panel once, so the scene's starting tween state decides whether it opens or
 * closes.
 */
using UnityEngine;

public class MainPanel : PanelControllerBase {
	public TweenPosition LevelSelectionPanel;
	public TweenPosition OptionsPanel;
	public TweenPosition ExtraPanel;
	public GameObject PlayButton;
	public GameObject OptionsButton;
	public GameObject ExtraButton;
	public GameObject QuitButton;
	
	void Start()
	{
		UIEventListener.Get(PlayButton).onClick+=
			new UIEventListener.VoidDelegate(OnPlayButtonClick);
		UIEventListener.Get(ExtraButton).onClick+=
			new UIEventListener.VoidDelegate(OnExtraButtonClick);
		UIEventListener.Get(OptionsButton).onClick+=
			new UIEventListener.VoidDelegate(OnOptionsButtonClick);
		UIEventListener.Get(QuitButton).onClick+=
			new UIEventListener.VoidDelegate(OnQuitButtonClick);
		// thisPanel is set in the base class's Awake, which Unity runs before Start.
		Toggle();
	}
	
	void OnPlayButtonClick(GameObject go)
	{
		Toggle();
		// Only this panel's Toggle plays SwitchSound; the selection panel's tween is toggled
		// directly.
		LevelSelectionPanel.Toggle();
	}
	
	void OnExtraButtonClick(GameObject go)
	{
		SwitchWith(ExtraPanel);
	}
	
	void OnOptionsButtonClick(GameObject go)
	{
		SwitchWith(OptionsPanel);
	}
	
	void OnQuitButtonClick (GameObject go)
	{
		Application.Quit();
	}
}
