// Stand-in for the Unity engine: a texture, a blank placeholder with a name.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
