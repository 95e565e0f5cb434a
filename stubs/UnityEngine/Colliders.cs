// Stand-in for UnityEngine's 2D trigger colliders and Bounds: axis-aligned shapes from the transform; Engine runs the trigger pass.
using System;

namespace UnityEngine
{
    public struct Bounds
    {
        Vector3 m_Center;
        Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
        public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
        public Vector3 min { get { return m_Center - m_Extents; } }
        public Vector3 max { get { return m_Center + m_Extents; } }

        // As Unity: touching boxes intersect.
        public bool Intersects(Bounds other)
        {
            Vector3 a0 = min, a1 = max, b0 = other.min, b1 = other.max;
            return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
        }
    }

    public class Collider2D : Behaviour
    {
        // Stand-in-only: the shape's offset from the transform position (scaled with it).
        public Vector2 offset;

        internal Vector2 WorldCenter
        {
            get
            {
                Vector3 p = transform.position;
                Vector3 s = transform.localScale;
                return new Vector2(p.x + offset.x * s.x, p.y + offset.y * s.y);
            }
        }

        // Half size in world units (x, y).
        internal virtual Vector2 HalfSize { get { return Vector2.zero; } }

        public Bounds bounds
        {
            get
            {
                Vector2 c = WorldCenter;
                Vector2 h = HalfSize;
                return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(h.x * 2f, h.y * 2f, 0f));
            }
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        // Stand-in-only: the box size before scaling.
        public Vector2 size = new Vector2(1f, 1f);

        internal override Vector2 HalfSize
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Vector2(size.x * Math.Abs(s.x) * 0.5f, size.y * Math.Abs(s.y) * 0.5f);
            }
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        // Stand-in-only: the radius before scaling.
        public float radius = 0.5f;

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.localScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            }
        }

        internal override Vector2 HalfSize { get { float r = WorldRadius; return new Vector2(r, r); } }
    }
}
