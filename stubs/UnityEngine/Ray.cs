// Stand-in for the Unity engine: a ray.
namespace UnityEngine
{
    public struct Ray
    {
    }
}
