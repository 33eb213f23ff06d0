/// <summary>
/// The states of the current level; a new LevelManager starts Idle.
/// </summary>
public enum LevelState
{
	Idle,
	Started,
	Paused,
	Resumed,
	Completed,
	Failed
}
