/// <summary>
/// The sound an item plays through AudioManager.PlayCorrectSound.
/// </summary>
public enum SoundType
{
	None,
	Item,
	Tap,
	Press,
	Blades,
	Explosion,
	Death,
	Computer,
	Death2
}
