// Stand-in for UnityEngine's yield instructions (YieldInstruction, WaitForSeconds, WaitUntil, Coroutine, AsyncOperation).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
        public YieldInstruction()
        {
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    // A running coroutine; its state is kept here for Engine.
    public sealed class Coroutine : YieldInstruction
    {
        /// <summary>
        /// Unlike Unity's Coroutine, which exposes no state of its own, this one holds the
        /// scheduling state that Engine reads and writes: the wait kind, the resume frame and time,
        /// the awaited object and its waiters.
        /// </summary>
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal bool m_done;
        internal Engine.Wait m_wait;
        internal int m_resumeFrame;
        internal double m_resumeTime;
        internal object m_waitOn;
        internal List<Coroutine> m_waiters;

        internal Coroutine()
        {
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }

        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    // A background operation; the scene loads made by Application.LoadLevelAsync use it as is.
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_done;
        internal float m_progress;

        public AsyncOperation()
        {
            allowSceneActivation = true;
        }

        public virtual bool isDone { get { return m_done; } }
        public virtual float progress { get { return m_progress; } }
        public bool allowSceneActivation { get; set; }
    }
}
