// Stand-in for the Unity engine: a running coroutine; yielding it waits for its end.
namespace UnityEngine
{
    public class Coroutine : YieldInstruction
    {
        internal bool done;
    }
}
