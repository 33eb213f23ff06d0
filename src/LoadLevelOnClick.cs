/*
 * On click, may record LevelName as the current level, then loads a scene after Waiting seconds.
 */
using UnityEngine;

public class LoadLevelOnClick : MonoBehaviour {
	public bool UseLoading;
	public string LevelName="intro";
	public bool CreateLevel=true;
	public float Waiting=2;
	void OnClick()
	{
		if(CreateLevel)
			DataManager.SavedData.Progress.SetOrCreateCurrentLevel(LevelName);
		// The "loading" scene is used only when both UseLoading and CreateLevel are set; otherwise
		// LevelName loads directly.
		if(UseLoading && CreateLevel)
			StartCoroutine(ApplicationExtensions.LoadLevelInSeconds("loading",Waiting));
		else
			StartCoroutine(ApplicationExtensions.LoadLevelInSeconds(LevelName,Waiting));
	}
}
