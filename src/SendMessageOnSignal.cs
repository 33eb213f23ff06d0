using UnityEngine;

/// <summary>
/// Sends a message to target objects on signal. If no targets are assigned, the message is sent to this game object.
/// </summary>
public class SendMessageOnSignal : SignalBase 
{
	public GameObject[] Targets;
	public string Message;
	
	GameObject cachedGameObject;

	void Awake ()
	{
		cachedGameObject = gameObject;
	}

	/// <summary>
	/// This function is called by this class and could be overriden by other, to add more fuctionality
	/// </summary>
	protected override void Execute ()
	{
		// An empty array sends the message to this object instead. DontRequireReceiver means no
		// error when nothing handles it.
		if (Targets.Length > 0)
		{
			foreach (GameObject target in Targets)
			{
				target.SendMessage(Message, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			cachedGameObject.SendMessage(Message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
