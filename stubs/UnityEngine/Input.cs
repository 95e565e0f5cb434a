// Stand-in for UnityEngine's Input and KeyCode: keys and mouse position are set by the host or tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
        Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105,
        J = 106, K = 107, L = 108, M = 109, N = 110, O = 111, P = 112, Q = 113, R = 114,
        S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public class Input
    {
        static readonly Dictionary<KeyCode, int> s_held = new Dictionary<KeyCode, int>();
        static Vector3 s_mousePosition;

        public static Vector3 mousePosition { get { return s_mousePosition; } }

        public static bool GetKey(KeyCode key) { return s_held.ContainsKey(key); }

        // True only in the first frame the key is held.
        public static bool GetKeyDown(KeyCode key)
        {
            return s_held.TryGetValue(key, out int frame) && frame == Engine.s_frame;
        }

        // Stand-in-only: press or release a key; a press counts from the next frame.
        public static void SetKey(KeyCode k, bool down)
        {
            if (!down) s_held.Remove(k);
            else if (!s_held.ContainsKey(k)) s_held[k] = Engine.s_frame + 1;
        }

        // Stand-in-only: where the mouse is, in screen pixels.
        public static void SetMousePosition(Vector3 p)
        {
            s_mousePosition = p;
        }

        internal static void Clear()
        {
            s_held.Clear();
            s_mousePosition = Vector3.zero;
        }
    }
}
