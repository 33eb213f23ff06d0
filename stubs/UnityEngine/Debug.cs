// Stand-in for the Unity engine: the log, written to the console; a debug build.
namespace UnityEngine
{
    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogWarning(object message, Object context)
        {
            System.Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            System.Console.Error.WriteLine("Error: " + message);
        }
    }
}
