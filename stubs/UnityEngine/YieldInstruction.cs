// Stand-in for the Unity engine: what a coroutine yields to wait.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
