// Stand-in for the Unity engine: loads what the host registered under a path, else null.
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            return Host.resources.TryGetValue(path, out asset) ? asset : null;
        }

        public static void UnloadUnusedAssets()
        {
        }
    }
}
