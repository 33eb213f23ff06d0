// The player's fingers and the physics, as the host sends them: taps and presses reach an object
// only while its collider is enabled, as NGUI's raycast does; contacts reach a trigger once.
using UnityEngine;

public static class Touches
{
	public static void Press(GameObject go, bool pressed)
	{
		Collider hit = go.GetComponent<Collider>();
		if (hit == null || hit.enabled)
			go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
	}

	public static void Tap(GameObject go)
	{
		Collider hit = go.GetComponent<Collider>();
		if (hit != null && !hit.enabled)
			return;
		Press(go, true);
		Press(go, false);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Sends OnTriggerEnter with the other collider, as the physics would on contact.
	/// </summary>
	public static void Enter(GameObject trigger, Component other)
	{
		if (trigger != null)
			trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}
}
