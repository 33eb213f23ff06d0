/*
 * Public actions for cutscenes. It cross-fades or plays the character's clips and shakes the main
 * camera with iTween. It toggles, destroys or animates objects picked by index from the inspector
 * arrays. It also drives the BlackScreen color tween and loads a level. Index-based methods need a
 * valid index into ActivableObjects or AnimableObjects.
 */
using UnityEngine;

public class CutsceneController : MonoBehaviour {
	
	public Animation Character;
	public TweenColor BlackScreen;
	public GameObject[] ActivableObjects;
	public AnimableObject[] AnimableObjects;
	
	public void CharacterCFAnimation(string name)
	{
		Character.CrossFade(name);
	}
	
	public void CharacterAnimation(string name)
	{
		Character.Play(name);
	}
	
	
	public void ShakeScreen(float seconds=1)
	{
		// iTween shake amounts are in degrees: 3 around x and 4 around y here, against 1 and 1 in
		// SoftShakeScreen.
		iTween.ShakeRotation(Camera.mainCamera.gameObject,new Vector3(3,4,0),seconds);
	}
	
	public void SoftShakeScreen(float seconds=1)
	{
		iTween.ShakeRotation(Camera.mainCamera.gameObject,new Vector3(1,1,0),seconds);
	}
	
	public void ActivateObject(int number)
	{
		ActivableObjects[number].SetActive(true);
	}
	
	public void DisactivateObject(int number)
	{
		ActivableObjects[number].SetActive(false);
	}
	
	public void DestroyObject(int number)
	{
		Destroy(ActivableObjects[number]);
	}
	
	public void AnimateObject(int number)
	{
		AnimableObjects[number].ObjectToAnimate.Play(AnimableObjects[number].AnimationName);
	}
	
	public void LoadLevel(string level)
	{
		
		// The level is recorded as current in saved progress before its scene loads, one second
		// later.
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel(level);
		StartCoroutine(ApplicationExtensions.LoadLevelInSeconds(level,1));
	}
	
	public void FadeFromCamera(float time)
	{
		BlackScreen.gameObject.SetActive(true);
		// Names DisableTexture as the method to run when the tween finishes, which deactivates the
		// BlackScreen object.
		BlackScreen.callWhenFinished="DisableTexture";
		BlackScreen.duration=time;
		BlackScreen.to=new Color(0,0,0,1);
		BlackScreen.Play(false);
	}
	
	public void FadeToCamera(float time)
	{
		BlackScreen.gameObject.SetActive(true);
		// Clearing the callback keeps DisableTexture, set by FadeFromCamera, from running at the
		// end of this tween.
		BlackScreen.callWhenFinished=string.Empty;
		BlackScreen.duration=time;
		BlackScreen.to=new Color(0,0,0,0);
		BlackScreen.Play(false);
	}
	
	public void DisableTexture()
	{
		BlackScreen.gameObject.SetActive(false);
	}
	
	
}
/// <summary>
/// A pair set in the inspector: an Animation and the clip name that AnimateObject plays on it.
/// </summary>
[System.Serializable]
public class AnimableObject
{
	public Animation ObjectToAnimate;
	public string AnimationName;
}
