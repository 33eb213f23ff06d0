/*
 * When signalled, switches the cached player's state machine to the state instance that matches
 * State.
 */
using UnityEngine;

public class PlayerSetState : SignalBase 
{
	public PlayerState State;

	protected override void Execute ()
	{
		// A State value with no matching case changes nothing.
		switch (State)
		{
			case PlayerState.Idle:
				Managers.Cache.Player.SM.ChangeState(PlayerIdleState.Instance);
				break;

			case PlayerState.Running:
				Managers.Cache.Player.SM.ChangeState(PlayerRunningState.Instance);
				break;

			case PlayerState.Cutscene:
				Managers.Cache.Player.SM.ChangeState(PlayerCutsceneState.Instance);
				break;
		}
	}
}
