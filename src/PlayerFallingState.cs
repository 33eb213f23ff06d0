using UnityEngine;

public class PlayerFallingState : IState<Player>
{
	public static PlayerFallingState Instance {
		get {return instance;}
	}
	
	private static PlayerFallingState instance = new PlayerFallingState();

	private PlayerFallingState () {}
	
	public void Enter (Player player)
	{
		// non mostra le impronte dei piedi
		player.Effects.ShowFootSteps(false);
	}
	
	public void Execute (Player player)
	{
		// cambia stato in running se tocca il terreno
		if (player.IsGrounded) {
			// Changing state runs Exit, which sets HasJustLanded. PlayerRunningState reads that
			// flag to play the landing animation once. The crossfade below still runs this frame.
			player.SM.ChangeState(PlayerRunningState.Instance);
		}
		// quando e` in aria cambia l'animazione di running in falling
		player.CachedAnimation.CrossFade("vertfalling", 0.3f);
	}

	public void Exit (Player player)
	{
		// just landed rende vero il booleano usato sull'evento di animazione
		// in modo trigghi l'animazione di landing una volta arrivati sul terreno
		player.HasJustLanded = true;
	}
}
