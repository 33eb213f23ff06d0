using UnityEngine;

public class PlayerJumpingState : IState<Player>
{
	public static PlayerJumpingState Instance {
		get {return instance;}
	}
	private static PlayerJumpingState instance = new PlayerJumpingState();
	/// <summary>
	/// Shared by every jump because the state is a singleton. It is reset on each Enter.
	/// </summary>
	private float jumpStartedAt = 0f;
	
	private PlayerJumpingState () {}
	
	public void Enter (Player player)
	{
		// faccio partire in non stato di jump per resettare il valore di jump durante
		// gli stati in cui ancora non sono sul terreno e isJumping e` gia` true
		player.IsJumping = false;
		
		// tempo di inizio jump
		jumpStartedAt = Time.time;
		
		// suono di jump
		Managers.Audio.PlayJumpSound();
		// mostro effeto jump
		player.Effects.ShowJump();
		
		// statistiche
		DataManager.SavedData.Statistics.IncreaseTempStat("Jumps", 1);
		DataManager.SavedData.Statistics.IncreaseStat("Jumps", 1);
	}
	
	public void Execute (Player player)
	{
		// se il tasto 2 e` premuto entro 0.3 secondi dall'inizio del salto
		if (Managers.Input.Button2.Press && Time.time < (jumpStartedAt + 0.3f)) 
		{	
			// se puoi far partire l'animazione airflip
			if (player.CanAirFlip) {
				player.CachedAnimation.Play("airflip");
			} else {
				// se non puoi riduci la gravita` per allungare il salto
				player.Gravity -= 150 * Time.deltaTime;
			}
		}
		
		// controllo del terreno, se sono sul terreno, salto se non ho gia` saltato
		// altrimenti cambio di stato in running
		if (player.IsGrounded) {
			// The first grounded frame after Enter performs the jump. A later grounded frame with
			// IsJumping set counts as the landing.
			if ( ! player.IsJumping) {
				player.Jump();
			} else {
				player.HasJustLanded = true;
				player.SM.ChangeState(PlayerRunningState.Instance);
			}
		} else {
			// se non sono sul terreno e sto cadendo da qualche parte mostro l'animazione di falling
			if (! player.CachedAnimation.IsPlaying("jump") && ! player.CachedAnimation.IsPlaying("airflip")) {
				// Falling plays only once neither jump nor airflip is still playing.
				player.CachedAnimation.CrossFade("vertfalling");
			}
		}
	}
	
	public void Exit (Player player)
	{
		// setto il valore a falso per fare si che il jump venga settato a true nella transazione
		// successiva di jump, altrimenti se clicco spesso si gestisce il falso e il vero per far
		// partire il jump qualche secondo dopo attaccato uno con l'altro
		player.IsJumping = false;
		player.Gravity = 110;
	}
}
