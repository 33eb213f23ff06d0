// Stand-in for the Unity engine: an animation, a blank placeholder with a name and a length.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;

        public AnimationClip(string name, float length = 1f)
        {
            this.name = name;
            this.length = length;
        }
    }
}
