// Stand-in for UnityEngine's Quaternion: keeps Euler angles only (the game rotates about z alone).
using System.Globalization;

namespace UnityEngine
{
    public struct Quaternion
    {
        // Euler angles in degrees, each kept in [0, 360) as Unity reports them.
        private Vector3 euler;

        public static Quaternion identity { get { return new Quaternion(); } }

        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion q = new Quaternion();
            q.eulerAngles = new Vector3(x, y, z);
            return q;
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        private static float Wrap(float angle)
        {
            float a = angle % 360f;
            if (a < 0f) a += 360f;
            return a >= 360f ? 0f : a;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Euler({0:F1}, {1:F1}, {2:F1})", euler.x, euler.y, euler.z);
        }
    }
}
