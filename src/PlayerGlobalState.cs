using UnityEngine;

public class PlayerGlobalState : IState<Player>
{
	public static PlayerGlobalState Instance {
		get {return instance;}
	}
	
	private static PlayerGlobalState instance = new PlayerGlobalState();
	
	/// <summary>
	/// This state is a single shared instance, so the handlers act on the last player passed to
	/// Enter.
	/// </summary>
	Player playerInstance;
	
	private PlayerGlobalState () {}

	public void Enter (Player player)
	{
		playerInstance = player;
		// These handlers are removed only in OnLevelStateCompleted, not in Exit.
		Managers.Level.LevelStateStarted += OnLevelStateStarted;
		Managers.Level.LevelStateCompleted += OnLevelStateCompleted;
	}

	public void Execute (Player player)
	{
		// cambia in falling state se non e` sul terreno ed ero in running state
		if( !player.IsGrounded && player.SM.InState(PlayerRunningState.Instance) )
		{
			player.SM.ChangeState(PlayerFallingState.Instance);
		}
	}

	public void Exit (Player player)
	{
	}
	
	// quando il livello inizia mi metto in running state
	public void OnLevelStateStarted()
	{
		playerInstance.SM.ChangeState(PlayerRunningState.Instance);
		playerInstance.IsControllable = true;
	}
	
	// quando il livello finisce disattivo le subscriptions agl'eventi
	public void OnLevelStateCompleted()
	{
		Managers.Level.LevelStateStarted -= OnLevelStateStarted;
		Managers.Level.LevelStateCompleted -= OnLevelStateCompleted;
	}
}
