// Stand-in for the Unity engine's Social API: an achievement as reported, complete at 100.
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    class Achievement : IAchievement
    {
        public string id { get; set; }
        public double percentCompleted { get; set; }

        public bool completed
        {
            get { return percentCompleted >= 100.0; }
        }
    }
}
