// Stand-in for UnityEngine's Object: name, Unity's null rules for destroyed objects, Instantiate, Destroy.
using System;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;

        // Engine bookkeeping (never copied by Instantiate).
        internal int m_id = ++s_nextId;
        internal bool m_destroyed;
        internal string m_name;

        public string name
        {
            get { return NameGet(); }
            set { NameSet(value); }
        }

        internal virtual string NameGet() { return m_name; }
        internal virtual void NameSet(string value) { m_name = value; }

        internal bool IsAlive { get { return !m_destroyed; } }

        // As Unity: a destroyed object compares equal to null, two live objects by reference.
        static bool CompareBaseObjects(Object lhs, Object rhs)
        {
            bool lhsNull = (object)lhs == null;
            bool rhsNull = (object)rhs == null;
            if (lhsNull && rhsNull) return true;
            if (rhsNull) return !lhs.IsAlive;
            if (lhsNull) return !rhs.IsAlive;
            return ReferenceEquals(lhs, rhs);
        }

        public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
        public static implicit operator bool(Object exists) { return !CompareBaseObjects(exists, null); }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return CompareBaseObjects(this, o);
        }

        public override int GetHashCode() { return m_id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, true, position, rotation);
        }

        static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go)
                return Engine.CloneGameObject(go, placed, position, rotation, out _);
            if (original is Component c)
            {
                Engine.CloneGameObject(c.gameObject, placed, position, rotation, out var map);
                return map[c];
            }
            // Objects that are neither a GameObject nor a Component are copied with
            // MemberwiseClone, a shallow copy of every field, unlike Unity, which copies only
            // serialized data; here non-serialized fields keep their values and reference fields
            // still point at the original's targets.
            Object copy = (Object)original.MemberwiseClone();
            copy.m_id = ++s_nextId;
            copy.m_destroyed = false;
            copy.m_name = original.name + "(Clone)";
            return copy;
        }

        // Destroyed at the end of the current frame.
        public static void Destroy(Object obj)
        {
            Engine.ScheduleDestroy(obj, 0f);
        }

        // Destroyed after t seconds of game time (at the end of that frame).
        public static void Destroy(Object obj, float t)
        {
            Engine.ScheduleDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component c) go = c.gameObject;
            if (go == null) return;
            if ((object)go.m_transform.m_parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.m_keepOnLoad = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class ScriptableObject : Object
    {
    }
}
