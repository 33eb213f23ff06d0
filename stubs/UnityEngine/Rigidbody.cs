// Stand-in for the Unity engine: a physics body that holds its state.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force;
        }
    }
}
