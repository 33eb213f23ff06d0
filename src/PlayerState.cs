/// <summary>
/// The player states that PlayerSetState can switch to.
/// </summary>
public enum PlayerState
{
	Idle,
	Running,
	Cutscene
}
