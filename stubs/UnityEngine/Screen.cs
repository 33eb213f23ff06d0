// Stand-in for the Unity engine: the screen's height, which the host may set.
namespace UnityEngine
{
    public static class Screen
    {
        public static int height { get; set; } = 768;
    }
}
