using UnityEngine;

public class PlayerRollingState : IState<Player>
{
	public static PlayerRollingState Instance {
		get {return instance;}
	}
	
	private static PlayerRollingState instance = new PlayerRollingState();

	private PlayerRollingState () {}
	
	public void Enter (Player player)
	{
		// attivo isrolling e
		// cambia la misura fisica del personaggio in rolling
		player.IsRolling = true;
		// Shrinks the controller shape while rolling. Exit restores the (zero, 2, 0.5) shape, so
		// both calls must change together.
		player.Controller.ChangeShape(new Vector3(0.0f, -0.38f, 0.0f), 1, 0.6f);
		
		player.Effects.ShowFootSteps(true);
		player.Armor.ShowHiddenArmor(false);
		
		DataManager.SavedData.Statistics.IncreaseStat("Rolls", 1);
	}
	
	public void Execute (Player player)
	{
		// se sono sul terreno applico la velocita` di rolling e il movimento
		// tramite `Roll()` e `Move(Speed)`
		if (player.Controller.isGrounded) {
			// At top roll speed the trail replaces the footsteps.
			if (player.IsRollingAtTopSpeed) {
				player.Effects.ShowTrail();
				player.Effects.ShowFootSteps(false);
			} else {
				player.Effects.ShowFootSteps(true);
			}
			if (player.IsControllable) {
				// Holding button 1 keeps rolling and shows the ball unless UsingToppa is set.
				// Releasing it jumps when a jump can start, else returns to running.
				if (Managers.Input.Button1.Press) {
					player.Roll();
					if (! player.Effects.UsingToppa) {
						player.Effects.ShowBall(true);
					}
				} else if (player.CanJump() && !player.SM.InState(PlayerTrickState.Instance)) {
					player.SM.ChangeState(PlayerJumpingState.Instance);
				} else {
					player.SM.ChangeState(PlayerRunningState.Instance);
				}
			}
			
			// Movement still applies when the player is not controllable, but only on the ground.
			player.Move(player.Speed);
		}
	}

	public void Exit (Player player)
	{
		// disattivo rolling
		player.IsRolling = false;
		// Exit restores the run animation and stores TimeOfLastRoll as the current time plus
		// JustRolledGrace, a time in the future.
		player.CachedAnimation.Play("run01");

		// tempo dell'ultima rotolata (usato per far adattare il camera controller)
		player.TimeOfLastRoll = Time.time + player.JustRolledGrace;
		
		// riporta shape normale per il controller
		player.Controller.ChangeShape(Vector3.zero, 2, 0.5f);
		player.Armor.ShowHiddenArmor(true);
		
		player.Effects.ShowBall(false);
		player.Effects.ShowFootSteps(false);
		player.Effects.HideTrail();
	}
}
