// Stand-in for UnityEngine's Debug: log lines go to stdout and to a listener.
using System;

namespace UnityEngine
{
    public class Debug
    {
        // Stand-in-only: receives every logged line as printed (the host and tests use it).
        public static Action<string> Listener;

        // True in the editor and in development builds; the host stands in for the editor. A test may
        // set it false, as in a release build.
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message) { Write(Text(message)); }
        public static void LogWarning(object message) { Write("Warning: " + Text(message)); }
        public static void LogError(object message) { Write("Error: " + Text(message)); }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }

        static void Write(string line)
        {
            Console.WriteLine(line);
            Listener?.Invoke(line);
        }
    }
}
