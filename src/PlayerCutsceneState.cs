/*
 * Freezes the player for scripted scenes through one shared instance: Enter zeroes gravity and
 * movement and removes control; Exit restores control and sets gravity to 110, not its earlier
 * value.
 */
using UnityEngine;

public class PlayerCutsceneState : IState<Player>
{
	public static PlayerCutsceneState Instance {
		get {return instance;}
	}
	private static PlayerCutsceneState instance = new PlayerCutsceneState();
	
	private PlayerCutsceneState () {}
	
	public void Enter (Player player)
	{
		// rende il personaggio NON controllabile da code
		// utile in determinati livelli
		player.Gravity = 0;
	    player.MoveDirection = Vector3.zero;
		player.IsControllable = false;
	}
	
	public void Execute (Player player)
	{
	}
	
	public void Exit (Player player)
	{
		player.IsControllable = true;
		player.Gravity = 110;
	}
}
