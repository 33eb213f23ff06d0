// Stand-in for the Unity engine: a contact between two solid colliders, sent by the host.
namespace UnityEngine
{
    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;

        public Collision(GameObject gameObject, Vector3 point)
        {
            this.gameObject = gameObject;
            contacts = new[] { new ContactPoint { point = point } };
        }
    }
}
