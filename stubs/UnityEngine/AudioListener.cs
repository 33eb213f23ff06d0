// Stand-in for the Unity engine: the volume of every sound.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
