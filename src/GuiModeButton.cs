/*
 * Steps the GUI mode 1, 2, ..., 6 and back to 1 on each click. It shows the mode on the label,
 * saves it to options and broadcasts it through the static GuiChanged event, which ButtonColor
 * listens to.
 */
using UnityEngine;

public class GuiModeButton : MonoBehaviour {

	public UILabel label;
	int state=1;
	
	public static event System.Action<int> GuiChanged;
	
	void Start()
	{
		state=DataManager.SavedData.Options.OpacityGUI;
		ChangeGUIState(state);
	}
	
	void OnClick()
	{
		SetupGUI();
	}
	
	
	void SetupGUI()
	{
		// A saved state outside 1 to 6 matches no case, so clicks change nothing.
		switch(state)
		{
		case 1:
				ChangeGUIState(2);
				state=2;
				break;
		case 2:
				ChangeGUIState(3);
				state=3;
				break;
		case 3:
				ChangeGUIState(4);
				state=4;
				break;
		case 4:
				ChangeGUIState(5);
				state=5;
				break;
		case 5:
				ChangeGUIState(6);
				state=6;
				break;
		case 6:
				ChangeGUIState(1);
				state=1;
				break;
		}
	}
	
	/// <summary>
	/// The parameter hides the state field; SetupGUI updates the field itself after each call.
	/// </summary>
	void ChangeGUIState(int state)
	{
		label.text="GUI MODE "+state;
		DataManager.SavedData.Options.OpacityGUI=state;
		if(GuiChanged!=null)GuiChanged(state);
	}
}
