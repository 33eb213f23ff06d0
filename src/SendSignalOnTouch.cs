using UnityEngine;

/// <summary>
/// Send signal to object on touch. See CubeButton for example
/// </summary>
[RequireComponent(typeof(Collider))]
public class SendSignalOnTouch : MonoBehaviour
{
	/// <summary>
	/// Both click and touch are forwarded as OnSignal to components on this object.
	/// </summary>
	void OnClick () { SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver); }
	void OnTouch () { SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver); }
}
