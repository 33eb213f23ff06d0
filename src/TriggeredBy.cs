/// <summary>
/// What fires a trick: nothing, both buttons, the jump button or the roll button.
/// </summary>
public enum TriggeredBy
{
	Automatic,
	Both,
	Flip,
	Roll
}
