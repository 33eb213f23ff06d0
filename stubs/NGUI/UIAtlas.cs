// Replacement for NGUI: a sprite atlas; a reference atlas hands on to its replacement.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Texture texture;
	public UIAtlas replacement;
}
