using UnityEngine;

public class PlayerIdleState : IState<Player>
{
	public static PlayerIdleState Instance {
		get {return instance;}
	}
	private static PlayerIdleState instance = new PlayerIdleState();
	
	private PlayerIdleState () {}
	
	/// <summary>
	/// Idle keeps the player still and without control. Control comes back only in Exit.
	/// </summary>
	public void Enter (Player player)
	{
		// enable/disable effetti
		player.Effects.ShowFootSteps(false);
		
		// azzera direzione del personaggio e non e` controllabile
		player.MoveDirection = Vector3.zero;
		player.IsControllable = false;
		
		player.CachedAnimation.Play("idle01");
	}
	
	public void Execute (Player player)
	{
	}
	
	public void Exit (Player player)
	{
		// rendo il personaggio controllabile quando esce dallo stato idle
		player.IsControllable = true;
	}
}
