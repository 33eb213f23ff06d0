// Stand-in for the Unity engine: a 2D texture, a blank placeholder with a name.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public Texture2D(string name)
        {
            this.name = name;
        }
    }
}
