// Stand-in for the Unity engine: what a character controller's move ran into.
namespace UnityEngine
{
    public class ControllerColliderHit
    {
        public GameObject gameObject { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }
}
