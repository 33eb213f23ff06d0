/*
 * An Item whose first touch runs a cutscene. It hides ObjectsToHide and moves the camera to
 * CameraTarget, then turns off the ItemsToHide renderers and shows DrainMelmis. It plays the drain
 * animation, springs the camera slowly back to the player, restores control and activates
 * ItemToActivate. OnRespawnSignal puts the scene straight into the same end state without the
 * cutscene.
 */
using UnityEngine;
using System.Collections;

public class CElicopter_s21 : Item {
	
	public GameObject DrainAnimation;
	public GameObject DrainMelmis;
	public Renderer[] ItemsToHide;
	public GameObject ItemToActivate;
	public GameObject ObjectsToHide;
	public Transform CameraTarget;
	
	
	bool started=false;
	
	
	
	IEnumerator Play()
	{
		started=true;
		Managers.Level.IsCutscene=true;
		Managers.Cache.Elicopter.IsControllable=false;
		ObjectsToHide.SetActive(false);
		yield return new WaitForSeconds(1.5f);
		Managers.Cache.MainCamera.ChangeTargetWithSpring(CameraTarget.transform,1f,1f,4);
		yield return new WaitForSeconds(5);
		// Only the renderers are disabled, so these objects and their other components stay
		// active.
		foreach(Renderer item in ItemsToHide)
		{
			item.enabled=false;
		}
			
		DrainMelmis.SetActive(true);
		yield return new WaitForSeconds(2);
		DrainAnimation.animation.Play();
		yield return new WaitForSeconds(3f);
		Managers.Cache.MainCamera.ChangeTargetWithSpring(Managers.Cache.Player.CachedTransform,3f,3f,12);
		
		// This wait matches the last argument, 12, of the camera call above.
		yield return new WaitForSeconds(12);
		Managers.Cache.Player.MoveDirection=Vector3.zero;
		Managers.Cache.Player.IsControllable=true;
		Managers.Cache.Player.SM.ChangeState(PlayerIdleState.Instance);
		Managers.Cache.Player.CachedTransform.Rotate(0,90,0);
		ItemToActivate.SetActive(true);
		yield return new WaitForSeconds(2);
		Managers.Level.IsCutscene=false;
		Managers.Cache.Player.SM.ChangeState(PlayerRunningState.Instance);
		
		enabled=false;
	}
	
	void OnRespawnSignal()
	{
		ObjectsToHide.SetActive(false);
		// Speeding the GoDown clip up tenfold lets the drain reach its final pose almost at once
		// on respawn.
		DrainAnimation.animation["GoDown"].speed=10;
		DrainAnimation.animation.Play();
		// The respawn path also deactivates the helicopter and turns off this trigger's collider,
		// so it can't be touched again.
		Managers.Cache.Elicopter.gameObject.SetActive(false);
		ItemToActivate.SetActive(true);
		foreach(Renderer item in ItemsToHide)
		{
			item.enabled=false;
		}
			
		DrainMelmis.SetActive(true);
		collider.enabled=false;
		enabled=false;
	}
	protected override void DoTouch()
	{
		if(started==false)
		{
			StartCoroutine(Play());
			base.DoTouch();
		}	
	}
}
