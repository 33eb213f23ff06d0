using UnityEngine;

/// <summary>
/// This script could be used to sent signal to object or another chain signal script when level starts
/// </summary>
public class SendSignalOnStart : MonoBehaviour 
{
	void Start ()
	{
		// Every SignalBase on this object starts its chain once, when the level starts.
		SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver);
	}
}
