using UnityEngine;
using System.Collections;

/// <summary>
/// Performs animations for girl and a skateboard while in tuning menu
/// </summary>
public class PlayerGarage : MonoBehaviour 
{
	public GarageCamera Cam;
	public Animation Board;
	public float BoardDownDelay = 1.0f;
	
	void Start ()
	{
		// These subscriptions are removed in OnDestroy.
		GarageMenu.ChangesCompleted += new System.Action(OnChangesCompleted);
		GarageMenu.ChangesResetted += new System.Action(OnChangesResetted);
	}
	
	/// <summary>
	/// Shows that all player's tunings were resetted
	/// </summary>
	void OnChangesResetted ()
	{
		animation.CrossFade("tuning_delusion");
		// The queued idle starts once the tuning clip ends, so the girl returns to idle.
		animation.CrossFadeQueued("idle01");
	}
	
	/// <summary>
	/// Shows that player's tunings are done and puts the board down
	/// </summary>
	void OnChangesCompleted ()
	{
		animation.CrossFade("tuning_done");
		animation.CrossFadeQueued("idle01");
		// The board animation starts BoardDownDelay seconds after completion, and the garage
		// camera is enabled at the same moment.
		StartCoroutine(ActivateBoard());
		Cam.enabled = true;
	}
	
	void OnDestroy ()
	{
		GarageMenu.ChangesResetted -= new System.Action(OnChangesResetted);
		GarageMenu.ChangesCompleted -= new System.Action(OnChangesCompleted);
	}
	
	IEnumerator ActivateBoard ()
	{
		yield return new WaitForSeconds(BoardDownDelay);
		Board.Play("garage board down");
	}
}
