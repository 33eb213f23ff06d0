// Stand-in for the Unity engine: moves its object; a flat floor at y = 0 stands for the ground.
// A move that reaches the floor stops on it, is grounded and tells the object's scripts through
// OnControllerColliderHit.
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        public Vector3 center;
        public float height = 2f;
        public float radius = 0.5f;

        public bool isGrounded { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }

        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 position = transform.position + motion;
            isGrounded = position.y <= 0f;
            collisionFlags = isGrounded ? CollisionFlags.Below : CollisionFlags.None;
            if (isGrounded)
                position.y = 0f;
            transform.position = position;
            if (isGrounded)
            {
                var hit = new ControllerColliderHit { gameObject = Host.Floor, point = position, normal = Vector3.up };
                gameObject.SendMessage("OnControllerColliderHit", hit, SendMessageOptions.DontRequireReceiver);
            }
            return collisionFlags;
        }
    }
}
