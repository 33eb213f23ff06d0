/*
 * A base for menu panels driven by a TweenPosition on the same object. Toggle reverses that tween
 * and plays SwitchSound, and SwitchWith toggles this panel and then the target. thisPanel is
 * cached in Awake.
 */
using UnityEngine;

public class PanelControllerBase : MonoBehaviour {
	
	public AudioClip SwitchSound;
	protected TweenPosition thisPanel;
	// Use this for initialization
	void Awake () {
		thisPanel=GetComponent<TweenPosition>();
	}
	
	public void Toggle()
	{
		thisPanel.Toggle();
		NGUITools.PlaySound(SwitchSound);
	}
	
	protected void SwitchWith(TweenPosition target)
	{
		Toggle();
		target.Toggle();
	}
	
	public void Close()
	{
		Toggle();
	}
}
