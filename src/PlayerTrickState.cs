using UnityEngine;

public class PlayerTrickState : IState<Player>
{
	public static PlayerTrickState Instance {
		get {return instance;}
	}
	private static PlayerTrickState instance = new PlayerTrickState();
	
	private PlayerTrickState () {}
	
	/// <summary>
	/// For the whole trick the player is invulnerable and gravity drops from the default 110 to 20.
	/// Exit restores both.
	/// </summary>
	public void Enter (Player player)
	{
		// setta invulnerabile e la gravita` ridotta fa aumentare la fluttuazione
		player.IsInvulnerable = true;
		player.Gravity = 20;
	}
	
	public void Execute (Player player)
	{
	}
	
	public void Exit (Player player)
	{
		// rimette invulnerabile a false e standard gravity
		player.IsInvulnerable = false;
		player.Gravity = 110;
	}
}
