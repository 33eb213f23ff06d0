using UnityEngine;

/// <summary>
/// This is main class that handles all appearance (effects) (material colors, trails, parrticles, jump effect) of player.
/// Particles includes skull that shows when player died (could be changed to trap effects).
/// </summary>
public class PlayerEffects : MonoBehaviour 
{
	// Assign to this fields:
	public Renderer PlayerRenderer; // So other script could control our renderer
	/// <summary>
	/// ShowBall indexes this by Rolling bonus level, so it needs at least five entries.
	/// </summary>
	public Renderer[] BallRenderer; // Colection of renderers for different balls
	public ParticleSystem FootstepParticles; // particle system for our feet
	public GameObject JumpParticles; // Particle system when we jump
	public ParticleEmitter Sparks; // particle system to show when we're grinding
	public GameObject DeathSkull; // Particle system for our skull
	public GameObject DeathDefaultParticles; // Particle system for when we dead
	public GameObject DeathAcidParticles; // For acid level
	public TrailRenderer RollTrail; // trail when we roll
	
	//Variable que sabe si se esta usando una toppa para adecuar las bolas de velocidad que deben mostrarse
	public bool UsingToppa;
	
	void Start ()
	{
		// Listen for the player being dead
		Player.Dead += new System.Action<string,Vector3>(OnPlayerDead);

		// Helicopter deaths get the same death effects as player deaths.
		Elicopter.ElicopterDead += new System.Action<string, Vector3>(OnPlayerDead);
	}
	
	void OnDisable ()
	{
		// Stop listening for player being dead
		Player.Dead -= new System.Action<string,Vector3>(OnPlayerDead);
		// Removing a newly created delegate works because delegates compare equal by target and
		// method.
		Elicopter.ElicopterDead -= new System.Action<string, Vector3>(OnPlayerDead);
	}
	
	/// <summary>
	/// This shows sparks when we're grinding
	/// </summary>
	public void ShowSparks (bool visible)
	{
		Sparks.emit = visible;
		if (!visible)
			Sparks.ClearParticles();	
	}
	
	/// <summary>
	/// Show slightly longer trail
	/// </summary>
	public void ShowTrail ()
	{
		// A trail time of 0 marks the trail as hidden, so this acts only after HideTrail or from a
		// zero start.
		if (RollTrail.time == 0)
		{
			RollTrail.enabled = true;
			RollTrail.time = 0.4f;
		}
	}
	
	/// <summary>
	/// Hide trail
	/// </summary>
	public void HideTrail ()
	{
		RollTrail.time = 0;
	}
	
	/// <summary>
	/// Turns showing tiny footsteps on or off.
	/// </summary>
	public void ShowFootSteps (bool visible)
	{
		// Writes emission only when the value actually changes.
		if (FootstepParticles.enableEmission != visible)
			FootstepParticles.enableEmission = visible;
	}
	
	/// <summary>
	/// Show gouts of light near player when he's jumping
	/// </summary>
	public void ShowJump ()
	{
		LightSpawner.Spawn(JumpParticles, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Turns entire player on or off
	/// </summary>
	public void ShowPlayer (bool visible)
	{
		PlayerRenderer.enabled = visible;
	}
	
	/// <summary>
	/// When player dead, we have to do stuff here
	/// </summary>
	/// <param name='name'>
	/// Name of object that he died by
	/// </param>
	void OnPlayerDead (string name, Vector3 position)
	{
		ShowDeath(name, position);
		HideTrail();
		ShowFootSteps(false);
		ShowSparks(false);
		ShowPlayer(false);
		ShowBall(false);
	}
	
	/// <summary>
	/// Perform particle effects when player dies
	/// </summary>
	/// <param name='name'>
	/// If player died by trap try to find out what trap and show regarding particles
	/// </param>
	void ShowDeath (string name, Vector3 position)
	{
		// This is an exact name match. Anything except "Acid" gets the default particles.
		switch (name)
		{
			case "Acid":
				Instantiate(DeathAcidParticles, position, Quaternion.identity);
				Instantiate(DeathSkull, position, Quaternion.identity);	
				break;
				
			default: // Default particles for everything else
				Instantiate(DeathDefaultParticles, position, Quaternion.identity);
				break;
		}
	}
	
	/// <summary>
	/// Shows and hide ball with upgraded velocity
	/// </summary>
	public void ShowBall(bool visible)
	{
		// Levels map to balls as follows: 0–1 to ball 0, 2–3 to 1, 4–7 to 2, 8–9 to 3, 10 and up
		// to 4. Only that one renderer is toggled.
		int value = DataManager.SavedData.Bonus.Rolling;
		UsingToppa = visible;

		if (value >= 10)
		{
			BallRenderer[4].enabled = visible;
		}
		else if (value >= 8)
		{
			BallRenderer[3].enabled = visible;
		}
		else if (value >= 4)
		{
			BallRenderer[2].enabled = visible;
		}
		else if (value >= 2)
		{
			BallRenderer[1].enabled = visible;
		}
		else
		{
			BallRenderer[0].enabled = visible;
		}
	}
}
