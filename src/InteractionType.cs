/// <summary>
/// How an item is used: touched on the screen, taken by running into its trigger, or both.
/// </summary>
public enum InteractionType
{
	Touch,
	Trigger,
	Both,
	Take = Trigger
}
