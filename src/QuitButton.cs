/*
 * Quits the application when clicked; in the editor Application.Quit does nothing.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{

	void OnClick()
	{
		Application.Quit();
	}
	
}
