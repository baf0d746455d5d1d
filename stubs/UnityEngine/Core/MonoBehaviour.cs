// Stand-in for Unity's UnityEngine.MonoBehaviour: coroutines and Invoke run on the stand-in's
// frame loop (EngineLoop), which also sends the messages (Awake, Start, Update, ...).
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_EnabledSent;

        public bool useGUILayout { get; set; }
        public bool runInEditMode { get; set; }

        /// <summary>
        /// useGUILayout starts false in this stub and changes nothing; in Unity it starts true and
        /// turning it off skips the GUI layout pass.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            return EngineLoop.StartCoroutine(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object r = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            return r is IEnumerator e ? StartCoroutine(e) : null;
        }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_Stopped = true; }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutine(this, methodName); }
        public void StopAllCoroutines() { EngineLoop.StopAllCoroutines(this); }

        public void Invoke(string methodName, float time) { EngineLoop.Invoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.Invoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }
}
