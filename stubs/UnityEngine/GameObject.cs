// Stand-in for UnityEngine's GameObject: components, active state, tag and scene lookups, headless.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Engine bookkeeping.
        internal readonly List<Component> m_components = new List<Component>();
        internal readonly Transform m_transform;
        internal bool m_activeSelf = true;
        internal string m_tag = "Untagged";
        internal bool m_assetRoot;
        internal bool m_keepOnLoad;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            m_name = name;
            m_assetRoot = asset;
            Engine.s_objects.Add(this);
            // A new object gets a RectTransform here, unlike Unity, where a GameObject made with
            // new has a plain Transform.
            m_transform = new RectTransform();
            Engine.Attach(this, m_transform);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_transform; } }

        public string tag
        {
            get { return m_tag; }
            // Any string is taken as a tag here, unlike Unity, which throws when the tag is not
            // defined in the project.
            set { m_tag = value; }
        }

        public bool CompareTag(string tag) { return m_tag == tag; }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = m_transform.m_parent;
                return m_activeSelf && ((object)p == null || p.m_go.activeInHierarchy);
            }
        }

        // An asset (prefab) is an object made by Engine.NewAsset, or anything under one.
        internal bool IsAsset
        {
            get
            {
                Transform t = m_transform;
                while ((object)t.m_parent != null) t = t.m_parent;
                return t.m_go.m_assetRoot;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            Engine.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract
                || typeof(Transform).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Engine.Attach(this, c);
            if (c is MonoBehaviour mb) Engine.Refresh(mb);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T found) return found;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
                if (c is T found) list.Add(found);
            return list.ToArray();
        }

        // Self first, then the children depth-first; only objects active in the hierarchy.
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            foreach (Component c in m_components)
                if (c is T found) return found;
            foreach (Transform child in m_transform.m_children)
            {
                T inChild = child.m_go.GetComponentInChildren<T>();
                if (inChild != null) return inChild;
            }
            return default(T);
        }

        // Calls the named method on every MonoBehaviour of this object, as Unity's SendMessage.
        internal void SendMessageInternal(string methodName)
        {
            bool received = false;
            if (activeInHierarchy && !m_destroyed)
            {
                foreach (Component c in m_components.ToArray())
                {
                    if (!(c is MonoBehaviour mb)) continue;
                    var m = Engine.FindMethod(mb.GetType(), methodName, null);
                    if (m == null) continue;
                    received = true;
                    Engine.Call(mb, m, null);
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.s_objects)
                if (go.m_name == name && !go.m_destroyed && go.activeInHierarchy && !go.IsAsset) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.s_objects)
                if (go.m_tag == tag && !go.m_destroyed && go.activeInHierarchy && !go.IsAsset) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
    }
}
