using UnityEngine;

/// <summary>
/// An example of class that inherits from base signaling class. Enables or Disables Input singleton
/// </summary>
public class ActivateInputOnSignal : SignalBase 
{
	public enum InputState { Activate, Disable }
	public InputState State = InputState.Disable;
	
	protected override void Execute ()
	{
		// Any state other than Disable enables input.
		if (State == InputState.Disable)
			Managers.Input.EnableInput(false);
		else
			Managers.Input.EnableInput(true);
	}
}
