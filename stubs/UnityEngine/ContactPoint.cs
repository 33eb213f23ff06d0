// Stand-in for the Unity engine: where a collision touched.
namespace UnityEngine
{
    public struct ContactPoint
    {
        public Vector3 point;
    }
}
