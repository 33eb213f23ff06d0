// Replacement for NGUI: the panel that draws its widgets while enabled.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}
