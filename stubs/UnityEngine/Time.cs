// Stand-in for UnityEngine's Time: a fixed 0.02 s frame, scaled by timeScale; advanced by Engine.Step.
namespace UnityEngine
{
    public class Time
    {
        internal const float FrameSeconds = 0.02f;
        static float s_timeScale = 1f;

        // Game time of the current frame, in seconds.
        public static float time { get { return (float)Engine.s_time; } }
        public static float deltaTime { get { return FrameSeconds * s_timeScale; } }
        public static float unscaledDeltaTime { get { return FrameSeconds; } }
        public static float fixedDeltaTime { get { return FrameSeconds; } }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0f ? 0f : value; }
        }
    }
}
