// Stand-in for the Unity engine: waits scaled seconds.
namespace UnityEngine
{
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
