using UnityEngine;

/// <summary>
/// This will run signaling chain on trigger collision with object possessing a tag (default is Player)
/// </summary>
public class SendSignalTrigger : MonoBehaviour 
{
	public string TriggerTag = "Player";
	
	private bool fired;

	void OnTriggerEnter (Collider hit)
	{
		// This fires once for the life of the component, because fired is never reset.
		if (hit.CompareTag(TriggerTag) && !fired)
		{
			fired = true;
			SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver);
		}
	}
}
