// Stand-in for the Unity engine: hides a public field from the editor.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
