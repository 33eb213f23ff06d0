// A receiver that counts the messages that signal chains send to its object.
using UnityEngine;

public class SignalCounter : MonoBehaviour
{
	public int Count;

	void OnSignalSent()
	{
		Count++;
	}
}
