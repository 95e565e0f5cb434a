// Stand-in for UnityEngine's Component and Behaviour: a part of a GameObject; Behaviour adds enabled.
namespace UnityEngine
{
    public class Component : Object
    {
        // Engine bookkeeping.
        internal GameObject m_go;

        public GameObject gameObject { get { return m_go; } }
        public Transform transform { get { return (object)m_go == null ? null : m_go.m_transform; } }

        public string tag
        {
            get { return m_go.tag; }
            set { m_go.tag = value; }
        }

        // A component's name is its GameObject's name.
        internal override string NameGet() { return (object)m_go == null ? m_name : m_go.name; }
        internal override void NameSet(string value)
        {
            if ((object)m_go == null) m_name = value;
            else m_go.name = value;
        }

        public T GetComponent<T>() { return m_go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_go.GetComponentInChildren<T>(); }

        public void SendMessage(string methodName) { m_go.SendMessageInternal(methodName); }
    }

    public class Behaviour : Component
    {
        // Engine bookkeeping (Instantiate copies it explicitly).
        internal bool m_enabled = true;

        // A disabled MonoBehaviour gets no Update/FixedUpdate; OnEnable/OnDisable fire on change.
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb) Engine.Refresh(mb);
            }
        }
    }
}
