// Stand-in for UnityEngine's ParticleSystem: play and emission state only, no particles.
using System;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        [Obsolete("enableEmission property is deprecated. Use emission.enabled instead.")]
        public bool enableEmission { get; set; } = true;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
