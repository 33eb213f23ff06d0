/// <summary>
/// What HideOnRespawn does to its target.
/// </summary>
public enum ActionType
{
	Hide,
	Show,
	Animate
}
