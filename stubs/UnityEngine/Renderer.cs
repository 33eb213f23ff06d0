// Stand-in for the Unity engine: a renderer that holds its state; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Behaviour
    {
    }
}
