/*
 * When this object starts, it puts the player into the falling state and marks a cutscene. After
 * StopAfterSeconds it stops the player, sets the idle state and ends the cutscene.
 */
using UnityEngine;
using System.Collections;

public class CFalling : MonoBehaviour {

	public float FallingTime=1;
	public float StopAfterSeconds=2;
	
	
	

	// Use this for initialization
	IEnumerator Start () 
	{
		Managers.Cache.Player.SM.ChangeState(PlayerFallingState.Instance);
		Managers.Level.IsCutscene=true;
		// Unity runs an IEnumerator Start as a coroutine, so this wait delays only the rest of
		// Start.
		yield return new WaitForSeconds(StopAfterSeconds);
		Managers.Cache.Player.MoveDirection=Vector3.zero;
		Managers.Cache.Player.SM.ChangeState(PlayerIdleState.Instance);
		Managers.Level.IsCutscene=false;
		
	}

}
