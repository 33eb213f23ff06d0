// Stand-in for the Unity engine: a trail that holds its length in seconds.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public float time;
    }
}
