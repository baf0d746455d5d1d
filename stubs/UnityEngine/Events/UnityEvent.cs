// Stand-in for Unity's UnityEngine.Events.UnityEvent and its generic forms: listeners added in
// code are called by Invoke (no serialized listeners).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> m_Listeners = new List<Delegate>();
        public void RemoveAllListeners() { m_Listeners.Clear(); }
        /// <summary>
        /// Always 0 in this stub, which keeps no listeners set in the Inspector; Unity returns the
        /// count of those persistent listeners.
        /// </summary>
        public int GetPersistentEventCount() { return 0; }
        protected Delegate[] Snapshot() { return m_Listeners.ToArray(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { m_Listeners.Add(call); }
        public void RemoveListener(UnityAction call) { m_Listeners.Remove(call); }
        public void Invoke() { foreach (UnityAction a in Snapshot()) a(); }
    }
    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { m_Listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_Listeners.Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Snapshot()) a(arg0); }
    }
    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { m_Listeners.Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { m_Listeners.Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in Snapshot()) a(arg0, arg1); }
    }
    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) { m_Listeners.Add(call); }
        public void RemoveListener(UnityAction<T0, T1, T2> call) { m_Listeners.Remove(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> a in Snapshot()) a(arg0, arg1, arg2); }
    }
}
