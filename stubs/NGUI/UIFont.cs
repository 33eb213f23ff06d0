// Replacement for NGUI: a bitmap font; a reference font hands on to its replacement.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public Texture texture;
	public UIFont replacement;
}
