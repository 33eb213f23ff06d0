// Stand-in for the Unity engine: a collider; the host sends its contacts.
namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;

        public Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.one); }
        }
    }
}
