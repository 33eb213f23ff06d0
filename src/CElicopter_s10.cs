/*
 * An Item that plays a one-time cutscene when touched. The helicopter loses control, the camera
 * springs to CameraTarget, and Item's animation plays. The camera then returns to the player, who
 * regains control, turns 90 degrees and starts running. The started flag keeps a second touch from
 * starting the coroutine again.
 */
using UnityEngine;
using System.Collections;

public class CElicopter_s10 : Item
{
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
		Managers.Cache.MainCamera.ChangeTargetWithSpring(Managers.Cache.Player.transform,0.15f,0.15f,2f);
		yield return new WaitForSeconds(2f);
		Managers.Cache.Player.MoveDirection=Vector3.zero;
		Managers.Cache.Player.IsControllable=true;
		Managers.Cache.Player.SM.ChangeState(PlayerIdleState.Instance);
		Managers.Cache.Player.CachedTransform.Rotate(0,90,0);
		yield return new WaitForSeconds(1);
		// IsCutscene stays true for about 11 seconds in all (1.5 + 3.5 + 3 + 2 + 1).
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
