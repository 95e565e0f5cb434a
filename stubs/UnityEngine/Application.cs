// Stand-in for UnityEngine's Application and device info (Handheld, SystemInfo, Screen): headless answers for a desktop player.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public class Application
    {
        internal static string s_loadedLevelName = "";

        // Stand-in-only: the last address given to OpenURL.
        public static string lastOpenedURL;

        // GAME_DATA_PATH if set, else ~/.local/share/unity-standin; made on demand.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string dataPath
        {
            get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); }
        }

        /// <summary>
        /// Always reachable by local network here, unlike Unity, which reports the device's actual
        /// connection.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        /// <summary>
        /// Fixed at LinuxPlayer here whatever the host, while Unity reports the platform it runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        [Obsolete("Use SceneManager.GetActiveScene().name")]
        public static string loadedLevelName { get { return s_loadedLevelName; } }

        public static void OpenURL(string url)
        {
            lastOpenedURL = url;
            Debug.Log("OpenURL: " + url);
        }

        [Obsolete("Application.CaptureScreenshot is obsolete. Use ScreenCapture.CaptureScreenshot instead")]
        public static void CaptureScreenshot(string filename, int superSize)
        {
            // Only logs here and writes no file, unlike Unity, which saves the image.
            Debug.Log("CaptureScreenshot: would capture " + filename + " (superSize " + superSize + ")");
        }

        // The scene loads at the end of the frame in which allowSceneActivation is true.
        [Obsolete("Use SceneManager.LoadSceneAsync")]
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return Engine.RequestScene(levelName, true);
        }
    }

    public sealed class Handheld
    {
        public static void Vibrate()
        {
            Debug.Log("Vibrate");
        }
    }

    public sealed class SystemInfo
    {
        // Stable per machine and user: a SHA-1 of both, as hex.
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }

    public sealed class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 here, while Unity reports the current window or display size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }
}
