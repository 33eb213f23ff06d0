// Stand-in for the Unity engine: the screen's size, which the host may set.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
    }
}
