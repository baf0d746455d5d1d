// Stand-in for Unity's yield instructions: the frame loop (EngineLoop) resumes a coroutine
// when what it waits for is done.
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator m_Routine;
        internal MonoBehaviour m_Owner;
        internal bool m_Done, m_Stopped;
        internal object m_Waiting;
        internal float m_WakeTime = -1f;
        internal bool m_Realtime;
        internal bool m_EndOfFrame;
        internal int m_Frame;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_End;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; m_End = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_End; } }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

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
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool m_Done;
        public bool isDone { get { return m_Done; } }
        public float progress { get; protected internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
        /// <summary>
        /// A plain event in this stub, so a handler added after SetDone has run is never called;
        /// Unity calls such a late handler at once.
        /// </summary>
        public event Action<AsyncOperation> completed;
        protected internal void SetDone()
        {
            if (m_Done) return;
            m_Done = true;
            progress = 1f;
            if (completed != null) completed(this);
        }
    }
}
