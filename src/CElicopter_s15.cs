/*
 * An Item whose first touch runs a cutscene. It takes control from the helicopter, moves the
 * camera to CameraTarget, and plays Item's animation. It then springs the camera back to the
 * player's cached transform and restores control. Finally it turns the player 90 degrees and
 * switches to running. The started flag blocks repeat runs.
 */
using UnityEngine;
using System.Collections;

public class CElicopter_s15 : Item {

	public GameObject Item;
	public Transform CameraTarget;
	
	bool started=false;
	
	IEnumerator Play()
	{
		started=true;
		Managers.Level.IsCutscene=true;
		Managers.Cache.Elicopter.IsControllable=false;
		yield return new WaitForSeconds(1.5f);
		Managers.Cache.MainCamera.ChangeTargetWithSpring(CameraTarget.transform,1f,1f,4.7f);
		yield return new WaitForSeconds(3.5f);
		Item.animation.Play();
		yield return new WaitForSeconds(3f);
		Managers.Cache.MainCamera.ChangeTargetWithSpring(Managers.Cache.Player.CachedTransform,0.15f,0.15f,2f);
		yield return new WaitForSeconds(2f);
		Managers.Cache.Player.MoveDirection=Vector3.zero;
		Managers.Cache.Player.IsControllable=true;
		Managers.Cache.Player.SM.ChangeState(PlayerIdleState.Instance);
		Managers.Cache.Player.CachedTransform.Rotate(0,90,0);
		yield return new WaitForSeconds(1);
		// The cutscene flag clears only after the idle-state pause, about 11 seconds after the
		// touch.
		Managers.Level.IsCutscene=false;
		Managers.Cache.Player.SM.ChangeState(PlayerRunningState.Instance);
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
