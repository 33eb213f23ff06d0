using UnityEngine;

/// <summary>
/// Sends "OnRespawnSignal" to this object every time the player respawns.
/// </summary>
public class SendSignalOnRespawn : MonoBehaviour
{
	void Awake ()
	{
		// Subscribed in Awake and removed in OnDestroy, so it keeps listening while the object is
		// inactive.
		Player.Respawned += new System.Action(OnRespawn);
	}

	void OnDestroy ()
	{
		Player.Respawned -= new System.Action(OnRespawn);
	}

	void OnRespawn ()
	{
		// No DontRequireReceiver is passed, so Unity logs an error if nothing on this object
		// handles OnRespawnSignal.
		SendMessage("OnRespawnSignal");
	}
}
