using UnityEngine;

/// <summary>
/// This is main Player class, which is responsible for all player related things: running, jumping, animating, tricks, killing etc.
/// It is governed by Finite State Machine (see FSM and State classes). Main tricks are done in update loop (through FSM).
/// Unity requires these components here - Animation for on our own playing anims, ArmorManager for handling armors, CharacterController for moving,
/// BonusManager and PlayerEffects.
/// It utilizes iTween plugin to perform all nice tricks. It also works together with PlayerEffect
/// class that responds for appearance of player.
/// </summary>
[RequireComponent(typeof(ArmorManager))]
[RequireComponent(typeof(Animation))]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(BonusManager))]
[RequireComponent(typeof(PlayerEffects))]
public class Player : MonoBehaviour
{
	/// <summary>
	/// Raised only from Respawn, and only when the checkpoint is valid, so a level without a
	/// checkpoint never raises it at start.
	/// </summary>
	public static event System.Action Respawned;
	/// <summary>
	/// Carries the name of the object that killed the player and where it happened. It is raised at
	/// most once per life because PlayerDead checks IsAlive.
	/// </summary>
	public static event System.Action<string,Vector3> Dead;
	
	/// <summary>
	/// Run uses these speed thresholds to pick run01, run02 or run03.
	/// </summary>
	private const float RUNNING_2_SPEED_LIMIT = 13.6f;
	private const float RUNNING_3_SPEED_LIMIT = 14.4f;
	private const float MIN_JUMP_LIMIT = 10;
	private const float MAX_JUMP_LIMIT = 30;
	private const float MIN_SPEED_LIMIT = 0;
	private const float MAX_SPEED_LIMIT = 30;
	
	// Player Speeds
	float bonusSpeed = 0; // Adds bonus dependant on bonuses you have upgraded
	float speed; // current player speed
	
	[SerializeField]
	float minRunSpeed = 11; // minimum speed you can run
	[SerializeField]
	float maxRunSpeed = 12; // maximum speed you can run
	[SerializeField]
	float minRollSpeed = 13; // minimum speed you can roll
	[SerializeField]	
	float maxRollSpeed = 15; // maximum speed you can roll
	[SerializeField]	
	float grindLimit	= 16;
	
	// Player Jump
	[SerializeField]
	float jumpPower = 26; // Minimum force to raise player
	
	// Antibunnyhop - frames to wait between jumps
	[SerializeField]
	int antiBunnyHopFactor = 1;
	/// <summary>
	/// Counts frames while Button2 is not held. CanJump needs it to reach antiBunnyHopFactor, so
	/// the button must be released between jumps.
	/// </summary>
	int jumpTimer = 0;
	
	// Airflip
	[SerializeField]
	float justRolledGrace = 0.25f; // checks if you have just rolled
	[SerializeField]
	float justRolledBonus = 1.5f; // bonus when trying to air flipping after you have just rolled
	
	// Gravity - This is why you fall down
	[SerializeField]
	float gravity = 110f; // Basic gravity
	[SerializeField]
	float gravityLimit = 75f; // air flipping gravity limit
	
	/// <summary>
	/// Used as a Lerp factor times deltaTime in SurfaceCheck. At 60 fps this is 900 * 0.0167 ≈ 15,
	/// and Lerp clamps t to 1, so the tilt snaps at once. At 30 fps it is 400 * 0.033 ≈ 13, which
	/// also snaps.
	/// </summary>
	int gravityPower = 900;
	int gravityMultiplier = 150; // idk what this is
	
	// Initial data
	bool isControllable = false;
	bool isInvulnerable = false;
	
	ArmorManager armorManager;
	
	BonusManager bonusManager;
	
	Animation cachedAnimation;
	Transform cachedTransform;
	GameObject cachedGameObject;
	CharacterController character;
	PlayerEffects effects;
	
	StateMachine<Player> stateMachine;
	
	Vector3 moveDirection = Vector3.zero;

	// Running animations
	AnimationState run01Anim;
	AnimationState run02Anim;
	AnimationState run03Anim;
	AnimationState rollAnim;

	// Collisions
	ControllerColliderHit MapData;
	Vector3 surfData = Vector3.zero;	
	
	/// <summary>
	/// The order matters here. Components are cached before the state machine and Respawn run,
	/// because Respawn and the states read the cached transform and controller.
	/// </summary>
	void Start ()
	{
		IsAlive = true;
		
		// Cache information attached to this script (rule of thumb)
		cachedTransform = transform;
		cachedAnimation = animation;
		cachedGameObject = gameObject;
		character = GetComponent<CharacterController>();
		effects = GetComponent<PlayerEffects>();
		bonusManager = GetComponent<BonusManager>();
		armorManager = GetComponent<ArmorManager>();
		
		// Initialize Player State
		stateMachine = new StateMachine<Player>(PlayerIdleState.Instance, PlayerGlobalState.Instance, this);
		stateMachine.GlobalState = PlayerGlobalState.Instance;
		
		// Initialize animation speed
		SetupAnimationSpeed();
		
		// Improve performance on 30 fps targets, cause gravity much higher, so players fall down faster
		if (Application.targetFrameRate == 30) 
		{
			// Raising the limit by 5 (75 to 80) widens the range of Gravity values for which
			// CanAirFlip is true.
			GravityPower = 400;
			GravityMultiplier = 330;
			GravityLimit += 5;
		}
		
		// Tricks are performed with help of iTween
		iTween.Init(gameObject);
		
		// Go to new checkpoint
		Respawn();
	}
	
	/// <summary>
	/// The state update runs first so that a new moveDirection from Move or Jump still gets this
	/// frame's gravity before the controller moves.
	/// </summary>
	void Update ()
	{
		// Only in play game state
		if (!Managers.Level.Paused && IsAlive)
		{
			stateMachine.Update();
			
			moveDirection.y -= Gravity * Time.deltaTime;
			
			// Move our character!
			character.Move(moveDirection*Time.deltaTime); // that should be last
		}
		
		// Check the timer of butt2; If it is available to push - us can jump again (antiBugnyHop)
		if (!Managers.Input.Button2.Press)
		{
			// This keeps counting while paused or dead. While the button is held it stays put, so
			// holding the button cannot chain jumps.
			jumpTimer++;
		}
	}
	
	// huge methods that performs all animations and effects
	public void Run ()
	{
		CalculateSpeed(minRunSpeed, maxRunSpeed);
		if (IsGrinding)
		{
			Effects.ShowSparks(true); // sparks and grind anim
			CachedAnimation.CrossFade("grind");
		}
		else
		{
			Effects.ShowSparks(false);
			
			// With the Running bonus at level 10, run03 always plays whatever the speed. Example
			// clip speeds: speed 12 gives run01 at 1.44, 14 gives run02 at 0.98, and 14.4 gives
			// run03 at 0.72.
			if (Speed >= RUNNING_3_SPEED_LIMIT || DataManager.SavedData.Bonus.Running == 10)
			{
				run03Anim.speed = Speed*0.05f;
				BlendRunningAnimation("run03");
			}
			else if (Speed > RUNNING_2_SPEED_LIMIT)
			{
				run02Anim.speed = Speed*0.07f;
				BlendRunningAnimation("run02");
			}
			else
			{
				run01Anim.speed = Speed*0.12f;
				BlendRunningAnimation("run01");
			}
		}
	}
	
	public void Roll ()
	{
		CalculateSpeed(minRollSpeed, maxRollSpeed);
		// Example: at speed 13 the rolling clip plays at 13 * 0.09 = 1.17.
		rollAnim.speed = Speed*0.09f;
		CachedAnimation.Play("rolling");
	}
	
	// Performing antiBunnyHop through male magic
	public bool CanJump ()
	{
		// The timer is reset only on a jump that succeeds. A press that comes too early leaves the
		// count running.
		if (Managers.Input.Button2.Press) 
		{
			if (jumpTimer >= antiBunnyHopFactor)
			{
				jumpTimer = 0;
				return true;
			}
			else
				return false;
		}
		
		return false;
	}
	
	// you can add bonuses or change jump for multiple jumps as well in here
	public void Jump ()
	{
		IsJumping = true;
		
		float bonus = 0;

		//Si en el estado de giro hubo un salto
		if (HasJustRolled) 
		{
			// Example: Rolling bonus level 5 gives 1.5 + 0.5 = 2, so the jump starts at 26 + 2 =
			// 28.
			bonus = CalculateAirflipBonus();
		}
		
		moveDirection.y = JumpPower + bonus;
		CachedAnimation.Play("jump");
	}
	
	// Calculate bonus height for flipping in the air
	public float CalculateAirflipBonus()
	{
		return justRolledBonus + Bonus.Rolling * 0.1f;
	}
	
	// main function to move player forward
	public void Move (float speed)
	{
		SurfaceCheck();
		// This replaces the whole vector, so any vertical velocity is dropped. Moving right in
		// local space makes the player follow the tilt that SurfaceCheck applied.
		moveDirection = cachedTransform.TransformDirection(Vector3.right * speed);
	}
	
	public void ChangeRunningSpeed (float minSpeed, float maxSpeed)
	{
		minRunSpeed = minSpeed;
		maxRunSpeed = maxSpeed;
	}
	
	public void ChangeRollingSpeed (float minSpeed, float maxSpeed)
	{
		minRollSpeed = minSpeed;
		maxRollSpeed = maxSpeed;
	}
	
	public void PlayerDead (string name)
	{
		PlayerDead(name, transform.position);
	}
	
	// main place when player dead
	public void PlayerDead (string name, Vector3 position)
	{
		// Hits while invulnerable or already dead are ignored, so the death effects and
		// achievements run once per life.
		if (!IsInvulnerable && IsAlive)
		{				
			IsAlive = false;
			
			// Stops any running trick tween so it no longer drives the dead player.
			iTween.Stop(gameObject);
			
			Managers.Level.IsCutscene = true;
			
			isControllable = false;
			
			// Gameservices achievements
			if (PlayGameServices.isSignedIn ())
			{
				// Each achievement is incremented only while the Deaths stat is below that
				// achievement's target.
				if (DataManager.SavedData.Statistics.GetStat("Deaths") < 100) 
				{
					PlayGameServices.incrementAchievement ("ACHIEVEMENT_ID_DEATHS_100", 1);
				}
				
				if (DataManager.SavedData.Statistics.GetStat("Deaths") < 500) 
				{
					PlayGameServices.incrementAchievement ("ACHIEVEMENT_ID_DEATHS_500", 1);
				}
			}
			
			// Let this class know that dead message was recieved (particles and stuff)
			if (Dead != null)
				Dead(name, position);
		}
	}
	
	/// <summary>
	/// Sets the speed of the animation.
	/// </summary>
	public void SetupAnimationSpeed()
	{
		// Run and Roll write speed into these cached states on every call, so this must run before
		// the first Run or Roll. Every clip name used here must exist on the Animation component.
		run01Anim = CachedAnimation["run01"];
		run02Anim = CachedAnimation["run02"];
		run03Anim = CachedAnimation["run03"];
		rollAnim = CachedAnimation["rolling"];
		
		// -- Air Flip (AirFlip) --
		cachedAnimation["airflip"].speed = 1.7f;
		// -- Grind --
		cachedAnimation["grind"].speed = 2.0f;
		// -- Jump --
		cachedAnimation["jump"].speed = 1.30f;
	}
	
	// changing animations between themselves
	void BlendRunningAnimation (string animName)
	{
		// After jumping, falling or a trick, Unity's default fade length (0.3 s) softens the
		// landing. Otherwise a quick 0.1 s blend is used.
		if (SM.PreviousState == PlayerJumpingState.Instance || SM.PreviousState == PlayerFallingState.Instance || SM.PreviousState == PlayerTrickState.Instance)
		{
			CachedAnimation.CrossFade(animName);
		}
		else
		{
			CachedAnimation.CrossFade(animName, 0.1f);
		}
	}
	
	/// <summary>
	/// Raises the player controller collider hit event.
	/// </summary>
	/// <param name='hit'>
	/// The collision data.
	/// </param>
	void OnControllerColliderHit (ControllerColliderHit hit) 
	{
		// Keeps the last hit until a new one arrives. CalculateSpeed, GrindCheck and SurfaceCheck
		// all read it.
		MapData = hit;
		
		//Objects on layer 31 (like "Acid") kill the player
		if (MapData.gameObject.layer == 31)
        {
			// The hit object's name is passed on, and PlayerEffects matches it against "Acid" to
			// pick the death particles.
			PlayerDead(hit.gameObject.name, hit.point);
		}
    }
	
	/// <summary>
	/// Change Movement Speed Ratio based on slope
	/// </summary>
	public void CalculateSpeed(float minSpeed, float maxSpeed)
	{
		//Aumentar la velocidad segun sea el eje X de MapData
		float aumentoPendiente = MapData.normal.x * 80 * Time.deltaTime;
		// A surface falling toward +x has a positive normal.x, so speed grows downhill. Example:
		// normal.x 0.5 at 60 fps adds about 0.67 per frame.
		speed += aumentoPendiente;

		// Only the upper bound moves with bonusSpeed. Example: speed 11.5 with bonus 1 becomes
		// 12.5, clamped to [11, 13].
		speed = Mathf.Clamp(speed+bonusSpeed, minSpeed, maxSpeed+bonusSpeed);
	}

	public void GrindCheck(float limit)
	{
		float angle = Vector3.Angle(MapData.normal, Vector3.up);

		// Grinding needs a surface steeper than limit degrees that also descends toward +x.
		IsGrinding = (angle > limit && MapData.normal.x > 0);
	}
	
	/// <summary>
	/// Change player forward and side slope according to the collided object's normal
	/// </summary>
	public void SurfaceCheck()
    {
		//Cambiar la forma en que se gira el personaje dependiendo de la superficie
		if (surfData != MapData.normal)
		{
			// Everything below reruns only when the normal changes, so IsGrinding keeps its value
			// from the last surface change.
			surfData = MapData.normal;

			// This is an exact match, so the tilt applies only when the player touches ground and
			// nothing else.
			if(Controller.collisionFlags == CollisionFlags.Below)
			{
				if(MapData.normal.x > 0)
				{
					// The player tilts only on downhill normals with x below 0.7 (roughly 44
					// degrees). Steeper slopes keep the previous rotation.
					if (MapData.normal.x < 0.7f)
						cachedTransform.rotation = Quaternion.Lerp(cachedTransform.rotation, Quaternion.FromToRotation(Vector3.up, MapData.normal), gravityPower * Time.deltaTime);
				}
				else if (MapData.normal.x <= 0)
				{
					cachedTransform.rotation = Quaternion.identity;
				}
			}

			GrindCheck(grindLimit);
		}
    }
	
	/// <summary>
	/// Respawn this instance. It is called in Start and after inactivity level
	/// </summary>
	public void Respawn ()
	{
		// With no valid checkpoint the player stays where the scene placed it, and no Respawned
		// event is raised.
		if (DataManager.TempData.CheckPoint.Valid)
		{
		
			// Go to this checkpoint position
			Managers.Cache.MainCamera.MoveCamera(DataManager.TempData.CheckPoint.Position);
			Managers.Score.TotalPoints = DataManager.TempData.CheckPoint.PreviousScore;
			cachedTransform.position = DataManager.TempData.CheckPoint.Position;
			
			// Some functions must know that player is alive again
			if (Respawned != null)
				Respawned();
		}
	}
	
	/// <summary>
	/// Return true if player is grounded
	/// </summary>
	public bool IsGrounded 
	{
		get { return Controller.isGrounded; }
	}

	public bool IsGrinding
	{
		get; set;
	}

	public bool IsRolling
	{
		get; set;
	}
	
	/// <summary>
	/// Gravity factor with magic numbers (150 and 900)
	/// </summary>
	public int GravityMultiplier 
	{
		get { return gravityMultiplier; }
		set { gravityMultiplier = value; }
	}
	
	/// <summary>
	/// Gravity power
	/// </summary>
	public int GravityPower 
	{
		get { return gravityPower; }
		set { gravityPower = value; }
	}
	
	/// <summary>
	/// Return true if player is rolling at top speed
	/// </summary>
	public bool IsRollingAtTopSpeed
	{
		// Compares against maxRollSpeed without bonusSpeed.
		get { return Speed >= maxRollSpeed; }
	}

	/// <summary>
	/// Return true if the player is jumping
	/// </summary>
	public bool IsJumping
	{
		get; set;
	}
	
	/// <summary>
	/// Return true if the player have just rolled
	/// </summary>
	public bool HasJustRolled
	{
		// The stored value acts as an end time: this is true while Time.time is still before it.
		get { return TimeOfLastRoll > Time.time; }
	}
	
	/// <summary>
	/// Set what time was player roll
	/// </summary>
	public float TimeOfLastRoll
	{
		get; set;
	}
	
	/// <summary>
	/// Return if the player can air flip
	/// </summary>
	public bool CanAirFlip
	{
		// With the defaults (110 against 75) this is false. The 30 fps setup in Start raises the
		// limit to 80.
		get { return Gravity <= GravityLimit; }
	}

	public bool HasJustLanded
	{
		get; set;
	}
	
	/// <summary>
	/// player speed
	/// </summary>
	public float Speed
	{
		get { return speed; }
		set { speed = value; }
	}

	/// <summary>
	/// check if the player is alive
	/// </summary>
	public bool IsAlive 
	{
		get; set;
	}
	
	/// <summary>
	/// Player's ability to stand bullets and other haters
	/// </summary>
	public bool IsInvulnerable
	{
		get { return isInvulnerable; }
		set { isInvulnerable = value; }
	}
	
	/// <summary>
	/// Gets the character controller that moves us.
	/// </summary>
	public CharacterController Controller 
	{
		get { return character; }
	}
	
	public Vector3 MoveDirection
	{
		get { return moveDirection; }
		set { moveDirection = value; }
	}
	
	/// <summary>
	/// Gets the jump power. It could be changed with armor.
	/// </summary>
	public float JumpPower
	{
		get { return jumpPower; }
		set { jumpPower = value; }
	}
	
	/// <summary>
	/// gets or sets the minimum running speed
	/// </summary>
	public float MinRunSpeed
	{
		get { return minRunSpeed; }
		set { minRunSpeed = value; }
	}
	
	/// <summary>
	/// Gets or sets the maximum running speed.
	/// </summary>
	public float MaxRunSpeed 
	{
		get { return maxRunSpeed; }
		set { maxRunSpeed = value; }
	}
	
	/// <summary>
	/// Gets or sets the minimum rolling speed.
	/// </summary>
	public float MinRollSpeed 
	{
		get { return minRollSpeed; }
		set { minRollSpeed = value; }
	}
	
	/// <summary>
	/// Gets or sets the maximum rolling speed.
	/// </summary>
	public float MaxRollSpeed 
	{
		get { return maxRollSpeed; }
		set { maxRollSpeed = value; }
	}
	
	/// <summary>
	/// Cache property
	/// </summary>
	public Transform CachedTransform
	{
		get { return cachedTransform; }
	}
	
	/// <summary>
	/// Cache property
	/// </summary>
	public Animation CachedAnimation
	{
		get { return cachedAnimation; }
	}
	
	/// <summary>
	/// Cache property
	/// </summary>
	public GameObject CachedGameObject
	{
		get { return cachedGameObject; }
	}
	
	/// <summary>
	/// Cache property
	/// </summary>
	public PlayerEffects Effects 
	{
		get { return effects; }
	}
	
	/// <summary>
	/// gravity power in air
	/// </summary>
	public float Gravity
	{
		get { return gravity; }
		set { gravity = value; }
	}
	
	/// <summary>
	/// Maximum gravity power
	/// </summary>
	public float GravityLimit
	{
		get { return gravityLimit; }
		set { gravityLimit = value; }
	}
	
	/// <summary>
	/// Finite State Machine object
	/// </summary>
	public StateMachine<Player> SM 
	{
		get { return stateMachine; }
	}
	
	/// <summary>
	/// ability to take input in account
	/// </summary>
	public bool IsControllable 
	{
		get { return isControllable; }
		set { isControllable = value; }
	}

	public float JustRolledGrace
	{
		get { return justRolledGrace; }
	}

	//Acceso al gestor de bonos
	public BonusManager Bonus
	{
		get { return bonusManager; }
	}

	public ArmorManager Armor
	{
		get { return armorManager; }
	}
}
