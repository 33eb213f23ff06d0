/*
 * Sets a UI widget's transparency from the GUI mode chosen by GuiModeButton, and brightens it
 * while pressed. Start subscribes to the static GuiChanged event and applies the saved mode, and
 * OnDestroy unsubscribes.
 */
using UnityEngine;

public class ButtonColor : MonoBehaviour 
{
	public UIWidget Target;
	public bool NeverHide;
	
	Color rest=Color.white;
	Color pressed=Color.white;
	// Use this for initialization
	void Start () 
	{
		GuiModeButton.GuiChanged += 
			new System.Action<int>(HandleGuiModeButtonGuiChanged);
		HandleGuiModeButtonGuiChanged(DataManager.SavedData.Options.OpacityGUI);
	}
	
	void HandleGuiModeButtonGuiChanged(int mode)
	{
		// Mode 1 brings back a target that modes 5 or 6 hid.
		if(mode==1 && Target.gameObject.activeSelf==false)
		{
			Target.gameObject.SetActive(true);
		}
		
		switch(mode)
		{
		case 1:
				rest.a=0.1f;
				pressed.a=0.3f;
				break;
		case 2:
				rest.a=0.2f;
				pressed.a=0.5f;
				break;
		case 3:
				rest.a=0.3f;
				pressed.a=0.7f;
				break;
		case 4:
				rest.a=0.4f;
				pressed.a=0.9f;
				break;
		case 5:
				rest.a=0.2f;
				pressed.a=0.3f;
				// Mode 5 hides the target unless NeverHide is set; mode 6 hides it in every case
				// and keeps the previous alphas.
				if(NeverHide==false)
				 Target.gameObject.SetActive(false);
				break;
		case 6:
				Target.gameObject.SetActive(false);
				break;
		}	
		// A mode outside 1 to 6 leaves both alphas unchanged and only reapplies the rest color.
		Target.color=rest;
	}
	
	void OnPress(bool isPressed)
	{
		Target.color=isPressed?pressed:rest;
	}
	
	void OnDestroy()
	{
		GuiModeButton.GuiChanged -= 
			new System.Action<int>(HandleGuiModeButtonGuiChanged);
	}
	
}
