// Stand-in for UnityEngine's Transform and RectTransform: headless hierarchy and 2D placement, state only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        // Engine bookkeeping (Instantiate copies placement explicitly).
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Vector3 m_localEuler;
        internal Vector3 m_localScale = new Vector3(1f, 1f, 1f);

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value); }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index) { return m_children[index]; }

        // World position: the parent's position plus localPosition turned by the parents' z rotation (no scale).
        public Vector3 position
        {
            get { return (object)m_parent == null ? m_localPosition : m_parent.position + Turn(m_localPosition, m_parent.WorldEuler.z); }
            set { m_localPosition = (object)m_parent == null ? value : Turn(value - m_parent.position, -m_parent.WorldEuler.z); }
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            if (degrees == 0f) return v;
            double rad = degrees * Math.PI / 180.0;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        // World Euler angles: the parents' angles plus the local ones (2D, rotations about z add up).
        internal Vector3 WorldEuler
        {
            get { return (object)m_parent == null ? m_localEuler : m_parent.WorldEuler + m_localEuler; }
        }

        internal Vector3 ParentEuler
        {
            get { return (object)m_parent == null ? Vector3.zero : m_parent.WorldEuler; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(WorldEuler); }
            set { m_localEuler = value.eulerAngles - ParentEuler; }
        }

        public Quaternion localRotation
        {
            get { return Quaternion.Euler(m_localEuler); }
            set { m_localEuler = value.eulerAngles; }
        }

        public Vector3 eulerAngles
        {
            get { return Quaternion.Euler(WorldEuler).eulerAngles; }
            set { m_localEuler = value - ParentEuler; }
        }

        public Vector3 localEulerAngles
        {
            get { return Quaternion.Euler(m_localEuler).eulerAngles; }
            set { m_localEuler = value; }
        }

        // As Unity's SetParent(p): the world position and rotation are kept.
        public void SetParent(Transform p)
        {
            if (ReferenceEquals(p, this)) return;
            for (Transform t = p; (object)t != null; t = t.m_parent)
                if (ReferenceEquals(t, this)) { Debug.LogError("Cannot parent a Transform under its own child."); return; }
            Vector3 worldPos = position;
            Vector3 worldEuler = WorldEuler;
            if ((object)m_parent != null) m_parent.m_children.Remove(this);
            m_parent = p;
            if ((object)p != null) p.m_children.Add(this);
            // Only position and rotation carry over; Unity also adjusts localScale to keep the
            // world scale, but here the scale stays as it was.
            position = worldPos;
            m_localEuler = worldEuler - ParentEuler;
            Engine.RefreshTree(m_go);
        }

        // A direct child by name; a path "a/b" walks down.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.m_children)
                    if (c.name == part) { next = c; break; }
                if ((object)next == null) return null;
                t = next;
            }
            return t;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Adds the angles to the local Euler values; this matches Unity's default self-space
            // Rotate for turns about z, but Unity composes rotations as quaternions, so turns
            // about x or y can give other angles.
            m_localEuler = m_localEuler + new Vector3(xAngle, yAngle, zAngle);
        }

        // Turns the position about point, and the object, around the z axis (the sign of axis.z gives the direction).
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // An axis with no z part leaves the transform unmoved, and x and y parts are ignored,
            // whereas Unity turns about any axis.
            if (axis.z == 0f) return;
            float a = axis.z > 0f ? angle : -angle;
            double rad = a * Math.PI / 180.0;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            Vector3 p = position;
            float dx = p.x - point.x, dy = p.y - point.y;
            position = new Vector3(point.x + dx * cos - dy * sin, point.y + dx * sin + dy * cos, p.z);
            m_localEuler = m_localEuler + new Vector3(0f, 0f, a);
        }

        // Moves in the object's own space, as Unity's default: the vector turns with the z rotation.
        public void Translate(Vector3 translation)
        {
            double rad = WorldEuler.z * Math.PI / 180.0;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            position = position + new Vector3(translation.x * cos - translation.y * sin,
                                              translation.x * sin + translation.y * cos, translation.z);
        }

        // Walks the children by index, as Unity's enumerator does.
        public IEnumerator GetEnumerator()
        {
            return new ChildEnumerator(this);
        }

        sealed class ChildEnumerator : IEnumerator
        {
            readonly Transform owner;
            int index = -1;

            public ChildEnumerator(Transform owner) { this.owner = owner; }
            public object Current { get { return owner.GetChild(index); } }
            public bool MoveNext() { return ++index < owner.childCount; }
            public void Reset() { index = -1; }
        }
    }

    /// <summary>
    /// Has none of Unity's rect members such as anchors, pivot or size, so it acts as a plain
    /// Transform.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        internal RectTransform()
        {
        }
    }
}
