// Stand-in for Unity Ads (UnityEngine.Advertisements): headless, ready the frame after Initialize, every ad finishes on the next frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized;

        private static bool ready;

        public static void Initialize(string gameId, bool testMode = false)
        {
            Debug.Log("[unityads] initialize " + gameId);
            Engine.NextFrame(() =>
            {
                isInitialized = true;
                ready = true;
            });
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        /// <summary>
        /// Every show reports Finished on the next frame and logs instead of playing anything,
        /// whether or not Initialize has completed. In Unity Ads a video can end as Skipped or
        /// Failed.
        /// </summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("[unityads] show " + placementId + ": finished");
            Engine.NextFrame(() =>
            {
                if (options != null && options.resultCallback != null)
                    options.resultCallback(ShowResult.Finished);
            });
        }
    }
}
