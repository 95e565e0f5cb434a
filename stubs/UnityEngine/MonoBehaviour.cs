// Stand-in for UnityEngine's MonoBehaviour: the script base, with Invoke and coroutines run by Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Engine bookkeeping.
        internal bool m_awoken;
        internal bool m_onEnabled;
        internal bool m_started;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

        // Calls the named method after time seconds of game time (Time.time).
        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.CancelInvoke(this, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, true);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var m = Engine.FindMethod(GetType(), methodName, null);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if ((object)m_go == null || !m_go.activeInHierarchy)
                return Engine.StartCoroutine(this, null, true);
            IEnumerator routine = Engine.Call(this, m, null) as IEnumerator;
            return routine == null ? null : Engine.StartCoroutine(this, routine, true);
        }

        // Stops the coroutine running this very enumerator object, if any.
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_coroutines.ToArray())
                if (ReferenceEquals(co.m_routine, routine)) Engine.StopCoroutine(co);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if ((object)routine != null && ReferenceEquals(routine.m_owner, this)) Engine.StopCoroutine(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
