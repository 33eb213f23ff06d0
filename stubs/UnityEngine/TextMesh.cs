// Stand-in for the Unity engine: 3D text that holds its text and size.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text;
        public float characterSize = 1f;
    }
}
