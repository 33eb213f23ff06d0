using System.Collections;
using UnityEngine;

/// <summary>
/// This is base class that enables chaining of our levels from one to another. Signal is fired
/// every time SendMessage("OnSignal") is called to this game object. Then OnSignalStart of any subclass
/// runs at once, and Execute of any subclass runs after the optional Delay.
/// </summary>
public abstract class SignalBase : MonoBehaviour 
{
	public float Delay;
	
	/// <summary>
	/// Because this returns IEnumerator, SendMessage("OnSignal") starts it as a coroutine.
	/// OnSignalStart always runs at once. A Delay of zero or less runs Execute in the same frame.
	/// </summary>
	protected IEnumerator OnSignal ()
	{
		OnSignalStart();
		
		if (Delay > 0)
		{
			// Run this class after delay
			yield return new WaitForSeconds(Delay);
		}
		
		// Execute any functions in addition to base class
		Execute();
	}
	
	protected virtual void OnSignalStart ()
	{
	}
	
	protected virtual void Execute ()
	{
	}
}
