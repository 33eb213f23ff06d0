/*
 * On click, loads the "loading" scene after 3 seconds without changing the current level.
 */
using UnityEngine;

public class LoadIntroLevelOnClick : MonoBehaviour {
	
	void OnClick()
	{
		StartCoroutine(ApplicationExtensions.LoadLevelInSeconds("loading",3));
	}
}
