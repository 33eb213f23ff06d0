// Replacement for NGUI: scales a button while pressed; scripts find it and switch it on or off.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
}
