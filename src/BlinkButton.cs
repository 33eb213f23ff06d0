/*
 * Plays the "ButtonBlink" clip on Target when Blink is called, and stops all of Target's animation
 * as soon as the button is pressed.
 */
using UnityEngine;

public class BlinkButton : MonoBehaviour
{
	public Animation Target;

	void Blink()
	{
		Target.Play( "ButtonBlink" );
	}

	void OnPress()
	{
		Target.Stop();
	}
}
