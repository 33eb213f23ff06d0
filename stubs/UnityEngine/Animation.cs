// Stand-in for the Unity engine: plays named clips. A clip plays for its length divided by its
// speed unless it loops; a queued clip follows the one playing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        AnimationState playing;
        double startedAt;
        string queued;

        public AnimationClip clip;

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return states.TryGetValue(name, out state) ? state : null;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode };
            if (this.clip == null)
                this.clip = clip;
        }

        /// <summary>
        /// The name of the clip playing now, or null.
        /// </summary>
        public string current
        {
            get
            {
                if (playing == null)
                    return null;
                if (playing.wrapMode == WrapMode.Loop || playing.wrapMode == WrapMode.PingPong || playing.wrapMode == WrapMode.ClampForever)
                    return playing.name;
                double end = startedAt + playing.length / System.Math.Max(System.Math.Abs(playing.speed), 1e-4f);
                if (Host.time < end)
                    return playing.name;
                if (queued != null && this[queued] != null)
                {
                    playing = this[queued];
                    startedAt = end;
                    queued = null;
                    return current;
                }
                playing = null;
                return null;
            }
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            playing = state;
            startedAt = Host.time;
            queued = null;
            return true;
        }

        /// <summary>
        /// The fade length is ignored and the clip switches at once, unlike Unity, which blends
        /// into it over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            Play(animation);
        }

        public void CrossFadeQueued(string animation)
        {
            if (current == null)
                Play(animation);
            else
                queued = animation;
        }

        public bool IsPlaying(string name)
        {
            return current == name;
        }

        public void Stop()
        {
            playing = null;
            queued = null;
        }
    }
}
