/*
 * Skips the tutorial by moving the player and main camera to NewPosition and changing the camera's
 * spring settings. It also hides the tutorial objects and the first window, and enables the listed
 * mobile buttons.
 */
using UnityEngine;

public class SkipTutorialButton : MonoBehaviour
{
	public Transform NewPosition;
	public GameObject Tutorials;
	public GameObject FirstWindow;
	public MobileButtonBase[] Buttons;

	void OnClick()
	{
		Managers.Cache.Player.CachedTransform.position = NewPosition.position;
		// The camera jumps together with the player, so it does not travel across the level to
		// catch up.
		Managers.Cache.MainCamera.transform.position = NewPosition.position;
		Managers.Cache.MainCamera.ChangeSpringness( 0.1f, 0.4f );
		
		Tutorials.SetActive( false );
		NGUITools.SetActive( FirstWindow, false );
		
		foreach( MobileButtonBase button in Buttons )
		{
			button.Enable();
		}
	}
}
