using UnityEngine;

public class PlayerRunningState : IState<Player>
{
	public static PlayerRunningState Instance {
		get {return instance;}
	}
	
	private static PlayerRunningState instance = new PlayerRunningState();
	
	private PlayerRunningState () {}
	
	public void Enter (Player player)
	{
		player.Effects.HideTrail();
		player.Effects.ShowFootSteps(true);
	}
	
	public void Execute (Player player)
	{
		// se il player tocca il terreno
		if (player.Controller.isGrounded) {
			// The landing frame only plays jumplanding and skips Run(). The flag is cleared so the
			// animation plays once per landing.
			if (player.HasJustLanded) {
				// se il player e` appena atterrato dopo un salto fa partire l'animazione
				// di jumping landing, e resetta il boolean per il prossimo landing
				player.HasJustLanded = false;
				player.CachedAnimation.Play("jumplanding");
			} else {
				// altrimenti applica la giusta velocita` e colloca il personaggio a terra
				// applicando la giusta colliion detection con il controller
				// e i corretti layers sul terreno, grazie all'animazione
				player.Run();
			}
			
			// controllo se il controller e` attivo o meno
			if (player.IsControllable) {
				// se controllabile controllo se trovo input per saltare, altrimenti
				// controllo se mi sposto in rolling state
				if (player.CanJump() && !player.SM.InState(PlayerTrickState.Instance)) {	
					// A jump wins over a roll when both inputs arrive. No jump starts while in the
					// trick state.
					player.SM.ChangeState(PlayerJumpingState.Instance);
				} else if(Managers.Input.Button1.Press) {
					player.SM.ChangeState(PlayerRollingState.Instance);
				}
			}
			// Move runs on every grounded frame, including the landing frame and frames without
			// control.
			player.Move(player.Speed);
		}
	}
	
	public void Exit (Player player)
	{
		player.Effects.ShowFootSteps(false);
		player.Effects.ShowSparks(false);
	}
}
