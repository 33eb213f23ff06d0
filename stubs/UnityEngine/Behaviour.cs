// Stand-in for the Unity engine: a component that can be enabled and disabled; a script's
// OnEnable and OnDisable follow the flag while its object is active.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;
        internal bool live;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (value)
                    Host.Wake(this);
                else
                    Host.Sleep(this);
            }
        }
    }
}
