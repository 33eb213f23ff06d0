/// <summary>
/// Three placement values with implicit numbers: Top is 0, Bottom is 1 and Center is 2.
/// </summary>
public enum GPGToastPlacement
{
	Top,
	Bottom,
	Center
}
