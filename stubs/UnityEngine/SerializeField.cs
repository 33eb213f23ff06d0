// Stand-in for the Unity engine: marks a private field that the editor shows.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
