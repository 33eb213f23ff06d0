// Stand-in for the Unity engine: a finger on the screen.
namespace UnityEngine
{
    public struct Touch
    {
    }
}
