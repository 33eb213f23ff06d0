// Replacement for NGUI: a text widget.
public class UILabel : UIWidget
{
	public string text = "";
}
