using UnityEngine;

/// <summary>
/// Base Signaling:
/// Activates some object on signal. Signal is also able to toggle object twice (On->Off, Off->On).
/// </summary>
public class ActivateOnSignal : SignalBase
{
	public GameObject[] Objects;
	public bool Toggle;
	public bool Enable = true;
	
	protected override void Execute ()
	{
		foreach(GameObject obj in Objects)
		{
			// With Toggle set, Enable is ignored, and each object switches to the other state.
			if (!Toggle)
			{
				// Signal is going to decide enabled flag
				obj.SetActive(Enable);
			}
			else
			{
				obj.SetActive(!obj.activeSelf);
			}
		}
	}
}
