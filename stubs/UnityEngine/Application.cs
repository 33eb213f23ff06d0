// Stand-in for the Unity engine: the running program. LoadLevel acts at the end of the frame.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static bool isEditor { get { return false; } }
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; } = -1;

        /// <summary>
        /// Where the game keeps its files; the host may point it at another folder.
        /// </summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-data");

        public static void LoadLevel(string name)
        {
            Host.pendingLevel = name;
        }

        public static void LoadLevel(int index)
        {
            Host.pendingLevel = Host.levels[index];
        }

        public static void Quit()
        {
            Host.QuitRequested = true;
        }
    }
}
