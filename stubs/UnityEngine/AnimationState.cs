// Stand-in for the Unity engine: a clip as an Animation plays it, with its speed and wrap mode.
namespace UnityEngine
{
    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public WrapMode wrapMode;

        public float length
        {
            get { return clip.length; }
        }
    }
}
