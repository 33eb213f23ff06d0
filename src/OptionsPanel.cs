/*
 * The options menu panel. Start wires two buttons: Reset swaps this panel for the reset
 * confirmation, and Back swaps it for the main panel. Both use SwitchWith from the base class.
 */
using UnityEngine;

public class OptionsPanel : PanelControllerBase {
	
	public TweenPosition MainPanel;
	public TweenPosition ResetPanel;
	public GameObject ResetButton;
	public GameObject BackButton;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(ResetButton).onClick+=
			new UIEventListener.VoidDelegate(OnResetButtonClick);
		UIEventListener.Get(BackButton).onClick+=
			new UIEventListener.VoidDelegate(OnBackButtonClick);
	}
	
	void OnResetButtonClick(GameObject go)
	{
		SwitchWith(ResetPanel);
	}
	
	void OnBackButtonClick(GameObject go)
	{
		SwitchWith(MainPanel);
	}
}
