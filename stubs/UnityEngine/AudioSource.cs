// Stand-in for the Unity engine: plays a clip; it holds what it plays, and nothing is heard.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;

        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public AudioClip lastOneShot { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            isPaused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
        }

        public void Pause()
        {
            isPaused = isPaused || isPlaying;
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastOneShot = clip;
        }
    }
}
