// Stand-in for the Unity engine's Social API: an achievement and how far it is done.
namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
    }
}
