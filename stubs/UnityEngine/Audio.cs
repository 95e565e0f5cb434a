// Stand-in for UnityEngine's AudioClip and AudioSource: playback state only, no sound.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        private float level = 1f;

        public AudioClip clip { get; set; }

        // Kept within 0..1, as Unity does.
        public float volume
        {
            get { return level; }
            set { level = Mathf.Clamp01(value); }
        }

        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        // Stand-in only: how many times Play was called.
        public int playCount;

        public void Play() { isPlaying = true; playCount++; }
        public void Stop() { isPlaying = false; }
    }
}
