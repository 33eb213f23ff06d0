// Replacement for NGUI: tints a button while pressed; scripts find it and switch it on or off.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
}
