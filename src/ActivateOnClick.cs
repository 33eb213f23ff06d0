/*
 * Turns on the assigned Target object whenever OnClick is called, for example by a UI button.
 */
using UnityEngine;

public class ActivateOnClick : MonoBehaviour {

	public GameObject Target;
	
	public void OnClick()
	{
		Target.SetActive(true);
	}
}
