// Stand-in for the Unity engine: the quality level and vertical sync.
namespace UnityEngine
{
    public static class QualitySettings
    {
        static int level = 2;

        public static int vSyncCount { get; set; }

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }
    }
}
