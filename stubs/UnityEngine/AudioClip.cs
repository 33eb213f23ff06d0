// Stand-in for the Unity engine: a sound, a blank placeholder with a name and a length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }
}
