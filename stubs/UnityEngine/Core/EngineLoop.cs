// The stand-in's frame loop (Unity's player loop is not rebuilt): sends Awake/OnEnable/Start/
// Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy/OnApplicationQuit, runs coroutines and Invokes,
// and destroys objects at the end of the frame. An exception in a message is logged and the loop
// goes on. The player and the tests drive it with Step().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every live behaviour, coroutine, Invoke and queued destroy in static lists shared by
    /// all callers, with no per-scene separation. GameObject reports added components and changes
    /// to active state through ComponentAdded, HierarchyActiveChanged and EnabledChanged. Step then
    /// drives one frame in a fixed order: pending work, Start, FixedUpdate, Update, coroutines,
    /// Invokes, LateUpdate, camera rendering, end-of-frame coroutines, delayed destroys. Destroys
    /// queued during a frame run only after InFrame is cleared, and Reset empties all the shared
    /// state for a new run in the same process.
    /// </summary>
    public static class EngineLoop
    {
        class InvokeEntry { public MonoBehaviour owner; public string method; public float time; public float repeat; }

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> s_DelayedDestroy = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Func<bool>> s_Pending = new List<Func<bool>>();
        static int s_Steps;

        /// <summary>Set by Application.Quit; the player stops its loop when it is true.</summary>
        public static bool QuitRequested { get; internal set; }
        public static bool InFrame { get; private set; }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            var key = (type, name);
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out MethodInfo m)) return m;
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition && (m == null || mi.GetParameters().Length == 0)) m = mi;
                s_Methods[key] = m;
                return m;
            }
        }

        static object Send(MonoBehaviour mb, string message, object arg = null, bool hasArg = false)
        {
            MethodInfo m = FindMethod(mb.GetType(), message);
            if (m == null) return null;
            try
            {
                object[] args = m.GetParameters().Length == 1 ? new[] { hasArg ? arg : DefaultArg(m) } : null;
                object r = m.Invoke(mb, args);
                if (r is IEnumerator e && (message == "Start" || message == "Awake" || message == "OnEnable" || message == "OnApplicationQuit" || hasArg)) StartCoroutine(mb, e);
                return r;
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, mb); }
            catch (Exception ex) { Debug.LogException(ex, mb); }
            return null;
        }
        static object DefaultArg(MethodInfo m) { Type t = m.GetParameters()[0].ParameterType; return t.IsValueType ? Activator.CreateInstance(t) : null; }

        internal static void SendMessageTo(MonoBehaviour mb, string method, object value) { Send(mb, method, value, true); }

        /// <summary>Sends a message with no argument to every live behaviour (e.g. OnApplicationPause).</summary>
        public static void Broadcast(string message, object arg = null)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb && mb.m_Awoken) Send(mb, message, arg, arg != null);
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            if (c.gameObject.activeInHierarchy) Activate(mb);
        }
        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken) { mb.m_Awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.m_EnabledSent && mb && mb.gameObject.activeInHierarchy) { mb.m_EnabledSent = true; Send(mb, "OnEnable"); }
        }
        static void Deactivate(MonoBehaviour mb)
        {
            if (mb.m_EnabledSent) { mb.m_EnabledSent = false; Send(mb, "OnDisable"); }
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            var list = new List<MonoBehaviour>();
            Collect(go, list);
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_Destroyed) continue;
                if (active && mb.gameObject.activeInHierarchy) Activate(mb);
                else if (!active) { Deactivate(mb); StopAllCoroutines(mb); }
            }
        }
        static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            foreach (Component c in go.m_Components) if (c is MonoBehaviour mb) list.Add(mb);
            foreach (Transform t in go.transform.m_Children.ToArray()) Collect(t.gameObject, list);
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || !mb.gameObject.activeInHierarchy) return;
            if (enabled) Activate(mb); else Deactivate(mb);
        }

        /// <summary>
        /// Outside a Step the object is destroyed at once in this stub, while Unity's Destroy
        /// always waits until after the current frame's update loop.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (InFrame) { if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj); }
            else DestroyNow(obj);
        }
        internal static void DestroyLater(Object obj, float t) { s_DelayedDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c);
                if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
                go.OnDestroyObject();
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c) { DestroyComponent(c); c.gameObject.m_Components.Remove(c); }
            else obj.OnDestroyObject();
        }
        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour mb)
            {
                Deactivate(mb);
                if (mb.m_Awoken) Send(mb, "OnDestroy");
                StopAllCoroutines(mb);
                CancelInvoke(mb, null);
                s_Behaviours.Remove(mb);
            }
            c.OnDestroyObject();
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { m_Routine = routine, m_Owner = owner };
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }
        static void Advance(Coroutine co)
        {
            co.m_Waiting = null; co.m_WakeTime = -1f; co.m_EndOfFrame = false; co.m_Frame = s_Steps;
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception ex) { Debug.LogException(ex, co.m_Owner); more = false; }
            if (!more) { co.m_Done = true; return; }
            object y = co.m_Routine.Current;
            if (y is WaitForSeconds ws) co.m_WakeTime = Time.time + ws.m_Seconds;
            else if (y is WaitForEndOfFrame) co.m_EndOfFrame = true;
            else if (y is CustomYieldInstruction || y is Coroutine || y is AsyncOperation) co.m_Waiting = y;
            else if (y is IEnumerator nested) co.m_Waiting = StartCoroutine(co.m_Owner, nested);
        }
        static bool Ready(Coroutine co)
        {
            if (co.m_WakeTime >= 0f) return Time.time >= co.m_WakeTime;
            switch (co.m_Waiting)
            {
                case null: return true;
                case CustomYieldInstruction c: return !c.keepWaiting;
                case Coroutine c: return c.m_Done || c.m_Stopped;
                case AsyncOperation a: return a.isDone;
            }
            return true;
        }
        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Stopped || co.m_EndOfFrame != endOfFrame) continue;
                if (!co.m_Owner || !co.m_Owner.gameObject.activeInHierarchy) { co.m_Stopped = true; continue; }
                // What a coroutine yields is waited for from the next frame on (endOfFrame: this frame's end).
                if (Ready(co) && (endOfFrame || co.m_Frame != s_Steps)) Advance(co);
            }
            s_Coroutines.RemoveAll(c => c.m_Done || c.m_Stopped);
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in s_Coroutines) if (co.m_Owner == owner && co.m_Routine == routine) co.m_Stopped = true;
        }
        internal static void StopCoroutine(MonoBehaviour owner, string method)
        {
            foreach (Coroutine co in s_Coroutines)
                if (co.m_Owner == owner && co.m_Routine != null && co.m_Routine.GetType().Name.Contains("<" + method + ">")) co.m_Stopped = true;
        }
        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines) if (ReferenceEquals(co.m_Owner, owner)) co.m_Stopped = true;
        }

        // ---- Invoke ----
        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method) { s_Invokes.RemoveAll(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method)); }
        internal static bool IsInvoking(MonoBehaviour owner, string method) { return s_Invokes.Exists(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method)); }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!e.owner) { s_Invokes.Remove(e); continue; }
                if (Time.time < e.time) continue;
                if (e.repeat > 0f) e.time += e.repeat; else s_Invokes.Remove(e);
                Send(e.owner, e.method);
            }
        }

        // ---- work that ends on a later frame (web requests, bundle loads) ----
        /// <summary>finish is asked at the start of each later frame until it returns true.</summary>
        internal static void AddPending(Func<bool> finish) { lock (s_Pending) s_Pending.Add(finish); }
        static void RunPending()
        {
            Func<bool>[] all;
            lock (s_Pending) all = s_Pending.ToArray();
            foreach (Func<bool> finish in all)
            {
                bool done = true;
                try { done = finish(); }
                catch (Exception ex) { Debug.LogException(ex); }
                if (done) lock (s_Pending) s_Pending.Remove(finish);
            }
        }

        // ---- the frame ----
        /// <summary>Runs one frame. deltaTime is the frame's unscaled length in seconds.</summary>
        public static void Step(float deltaTime)
        {
            InFrame = true;
            s_Steps++;
            try
            {
                Time.Advance(deltaTime);
                RunPending();
                MonoBehaviour[] live = s_Behaviours.ToArray();
                foreach (MonoBehaviour mb in live)
                    if (!mb.m_Started && mb.m_EnabledSent && mb && mb.isActiveAndEnabled) { mb.m_Started = true; Send(mb, "Start"); }
                // FixedUpdate is sent exactly once per Step, whatever deltaTime is, while Unity
                // runs it on its fixed timestep, zero or more times per frame before Update.
                foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "FixedUpdate");
                foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "Update");
                RunCoroutines(false);
                RunInvokes();
                foreach (MonoBehaviour mb in live) if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "LateUpdate");
                foreach (Camera cam in Camera.allCameras) cam.Render();
                RunCoroutines(true);
                foreach (var d in s_DelayedDestroy.ToArray())
                    if (Time.time >= d.Key) { s_DelayedDestroy.Remove(d); if (!s_PendingDestroy.Contains(d.Value)) s_PendingDestroy.Add(d.Value); }
            }
            finally { InFrame = false; }
            foreach (Object o in s_PendingDestroy.ToArray()) DestroyNow(o);
            s_PendingDestroy.Clear();
            Time.EndFrame();
        }

        /// <summary>Runs frames until Application.Quit or the frame count; each frame lasts frameTime seconds of game time.</summary>
        public static int Run(int frames, float frameTime, bool realTime)
        {
            int n = 0;
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while ((frames <= 0 || n < frames) && !QuitRequested)
            {
                Step(frameTime);
                n++;
                if (realTime)
                {
                    int wait = (int)(n * frameTime * 1000 - sw.ElapsedMilliseconds);
                    if (wait > 0) System.Threading.Thread.Sleep(wait);
                }
            }
            return n;
        }

        /// <summary>As the host does on quit: OnApplicationQuit to every behaviour, then every object destroyed (OnDisable, OnDestroy).</summary>
        public static void Shutdown()
        {
            Broadcast("OnApplicationQuit");
            foreach (GameObject go in GameObject.AllObjects()) if (go && go.transform.parent == null) DestroyNow(go);
            foreach (GameObject go in GameObject.AllObjects()) if (go) DestroyNow(go);
            s_PendingDestroy.Clear();
        }

        /// <summary>Forgets every object, coroutine and setting of an earlier run (for a new run in the same process).</summary>
        public static void Reset()
        {
            lock (s_Pending) s_Pending.Clear();
            s_Behaviours.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_PendingDestroy.Clear(); s_DelayedDestroy.Clear();
            // The earlier run's objects are gone (ClearAll marks them destroyed), so singletons make new ones.
            GameObject.ClearAll();
            QuitRequested = false;
            Time.Reset();
        }
    }
}
