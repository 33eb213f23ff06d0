using UnityEngine;

/// <summary>
/// Playes trick regarding to player configuration. This script is riding on a colider with a tag "TrickTrigger"
/// </summary>
public class SendTrickSignal : MonoBehaviour 
{
	public TriggeredBy Trigger;
	public GameObject Particles;
	public GameObject Button; // in case button exists it will be disabled after click
	
	private bool canBeFired;
	private bool fired;

	void OnTriggerEnter(Collider hit)
	{
		// canBeFired stays true only while the player remains inside the trigger.
		if (hit.CompareTag("Player"))
		{
			canBeFired = true;
		}
	}
	
	void OnTriggerExit (Collider hit)
	{
		// The player leaving without firing counts as a failed trick. Tweens stop, the player drops
		// into the falling state, and TricksFailed goes up.
		if (!hit.CompareTag("Player"))
			return;
		
		canBeFired = false;
		
		if (!fired)
		{
			// Player fails, not fired in time
			iTween.Stop(Managers.Cache.Player.gameObject);
			Managers.Cache.Player.SM.ChangeState(PlayerFallingState.Instance);

			// Save statistics
			DataManager.SavedData.Statistics.IncreaseStat("TricksFailed", 1);
		}
	}
	
	void Update ()
	{
		if (Managers.Level.CurrentState != LevelState.Paused)
		{
			if (canBeFired && Managers.Cache.Player.IsAlive)
			{
				// Automatic triggers fire as soon as the player is inside and alive. The other
				// modes wait for their button.
				if (Trigger == TriggeredBy.Automatic && !fired)
				{
					Execute();
				}
				else if (Trigger == TriggeredBy.Both)
				{
					if (Managers.Input.Button1.Touched && Managers.Input.Button2.Touched && !fired)
					{
						Execute();
					}
				}
				else if (Trigger == TriggeredBy.Flip)
				{
					if (Managers.Input.Button2.Touched && !fired)
					{
						Execute();
					}
				}
				else if (Trigger == TriggeredBy.Roll)
				{
					if (Managers.Input.Button1.Touched && !fired)
					{
						Execute();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Perform items setup when trick is finished
	/// </summary>
	void Execute ()
	{
		// Save statistics
		if (Trigger != TriggeredBy.Automatic)
		{
			DataManager.SavedData.Statistics.IncreaseStat("TricksPerformed", 1);
			DataManager.SavedData.Statistics.IncreaseTempStat("Tricks", 1);
		}
		
		// begin
		fired = true;
		
		if (Particles != null)
			LightSpawner.Spawn(Particles, transform.position, Quaternion.identity);
		
		if (Button != null)
			Button.SetActive(false);
		
		SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver);
	}
	
	void OnBecameVisible()
	{
		// Only Update stops while off-screen. Trigger callbacks still reach a disabled component.
		enabled = true;
	}
	
	void OnBecameInvisible()
	{
		enabled = false;
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = new Color(1.0f, 0f, 0.059f, 0.3f);
		// The gizmo sphere's radius is half the collider's height.
		Gizmos.DrawSphere(collider.bounds.center, collider.bounds.size.y/2);
	}
	
	void OnDrawGizmosSelected()
	{
		Gizmos.color = new Color(1.0f, 0f, 0.059f, 0.5f);
		Gizmos.DrawSphere(collider.bounds.center, collider.bounds.size.y/2);
	}
}
