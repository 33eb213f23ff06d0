/// <summary>
/// The shape a TriggerArea draws.
/// </summary>
public enum TriggerAreaType
{
	Box,
	Sphere
}
