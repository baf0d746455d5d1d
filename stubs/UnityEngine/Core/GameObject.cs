// Stand-in for Unity's UnityEngine.GameObject: name, active state, layer, tag, components and
// the hierarchy through its Transform. Adding a component to an active object sends Awake/OnEnable.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every object in the static list s_All, which Find and the tag searches scan and which
    /// ClearAll empties. Each object holds its components in m_Components, with its Transform
    /// created first. AddComponent and Clone report new components to EngineLoop, and SetActive
    /// reports active-state changes to it. Destroyed objects leave s_All through OnDestroyObject,
    /// which EngineLoop calls.
    /// </summary>
    public sealed class GameObject : Object
    {
        static readonly List<GameObject> s_All = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        bool m_Active = true;
        Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            tag = "Untagged";
            s_All.Add(this);
            m_Transform = (Transform)AddComponentInternal(typeof(Transform), false);
            if (components != null) foreach (Type t in components) AddComponent(t);
        }

        internal static IEnumerable<GameObject> AllObjects() { return s_All.ToArray(); }
        internal static void ClearAll()
        {
            // A reset loop starts afresh: the objects of before are gone, as after a restart.
            foreach (GameObject go in s_All)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_All.Clear();
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; }
        public bool isStatic { get; set; }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!m_Active || m_Destroyed) return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        [Obsolete] public bool active { get { return activeSelf; } set { SetActive(value); } }
        /// <summary>
        /// Always gives the active scene, while Unity gives the scene the object belongs to.
        /// </summary>
        public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

        /// <summary>
        /// Compares the strings only; Unity reports an error for a tag that is not defined in its
        /// tag list.
        /// </summary>
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            bool was = activeInHierarchy;
            m_Active = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.HierarchyActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return AddComponentInternal(componentType, true); }

        Component AddComponentInternal(Type type, bool notify)
        {
            if (type.IsAssignableFrom(m_Transform?.GetType() ?? typeof(void))) return m_Transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            if (c is MonoBehaviour) SerializedFields.CreateEvents(c);
            Attach(c);
            if (c is Transform nt)
            {
                // A RectTransform replaces the plain Transform, keeping its place in the hierarchy.
                Transform old = m_Transform;
                m_Transform = nt;
                if (old != null)
                {
                    m_Components[m_Components.IndexOf(old)] = nt;
                    nt.TakeOver(old);
                    return nt;
                }
            }
            m_Components.Add(c);
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && GetComponent(rt) == null) AddComponent(rt);
            if (notify) EngineLoop.ComponentAdded(c);
            return c;
        }
        void Attach(Component c) { c.m_GameObject = this; c.name = name; }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }
        public T GetComponent<T>() { object c = GetComponent(typeof(T)); return c == null ? default(T) : (T)c; }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components) if (c.GetType().Name == type && !c.m_Destroyed) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public Component[] GetComponents(Type type) { var l = new List<Component>(); GetComponents(type, l); return l.ToArray(); }
        internal void GetComponents(Type type, List<Component> into)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) into.Add(c);
        }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                c = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { object c = GetComponentInChildren(typeof(T), includeInactive); return c == null ? default(T) : (T)c; }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var l = new List<Component>();
            CollectInChildren(type, includeInactive, l);
            return l.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> l)
        {
            if (!includeInactive && !activeInHierarchy) return;
            GetComponents(type, l);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.CollectInChildren(type, includeInactive, l);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { object c = GetComponentInParent(typeof(T)); return c == null ? default(T) : (T)c; }
        /// <summary>
        /// includeInactive is ignored and components on inactive parents are always included, while
        /// Unity leaves them out unless includeInactive is true.
        /// </summary>
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var l = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.parent) l.AddRange(t.gameObject.GetComponents<T>());
            return l.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        /// <summary>
        /// options is ignored, so a message that no component receives passes silently, while Unity
        /// logs an error under RequireReceiver.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !c.m_Destroyed) EngineLoop.SendMessageTo(mb, methodName, value);
        }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            SendMessage(methodName, parameter, options);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.BroadcastMessage(methodName, parameter, options);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (Transform t = m_Transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value, options);
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in s_All)
            {
                if (go.m_Destroyed || !go.activeInHierarchy || go.transform.parent != null || go.name != parts[0]) continue;
                if (parts.Length == 1) return go;
                Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            if (parts.Length == 1)
                foreach (GameObject go in s_All) if (!go.m_Destroyed && go.activeInHierarchy && go.name == name) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in s_All) if (!go.m_Destroyed && go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return s_All.FindAll(go => !go.m_Destroyed && go.activeInHierarchy && go.tag == tag).ToArray();
        }

        /// <summary>
        /// Gives an empty object with only a Transform, named after the primitive type, while Unity
        /// also adds a mesh filter, renderer and collider.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }

        protected internal override void OnDestroyObject()
        {
            base.OnDestroyObject();
            s_All.Remove(this);
        }

        // Instantiate: a deep copy of the hierarchy; component fields that point into the
        // original hierarchy are pointed at the copies.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c) Remap(c, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform))
                {
                    // A clone is a new component: it gets its own Awake, OnEnable and Start.
                    if (c is MonoBehaviour mb) mb.m_Awoken = mb.m_Started = mb.m_EnabledSent = false;
                    EngineLoop.ComponentAdded(c);
                }
            return copy;
        }
        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = (GameObject)src.CloneShallow();
            s_All.Add(go);
            map[src] = go;
            typeof(GameObject).GetField("m_Components", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(go, new List<Component>());
            foreach (Component c in src.m_Components)
            {
                var cc = (Component)c.CloneShallow();
                cc.m_GameObject = go;
                map[c] = cc;
                go.m_Components.Add(cc);
                if (c == src.m_Transform) go.m_Transform = (Transform)cc;
            }
            Transform t = go.m_Transform;
            t.m_Parent = null;
            t.m_Children = new List<Transform>();
            foreach (Transform child in src.m_Transform.m_Children)
            {
                GameObject cg = CloneTree(child.gameObject, map);
                cg.m_Transform.m_Parent = t;
                t.m_Children.Add(cg.m_Transform);
            }
            return go;
        }
        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type type = c.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.FieldType.IsValueType) continue;
                    object v = f.GetValue(c);
                    if (v == null) continue;
                    if (map.TryGetValue(v, out object nv)) f.SetValue(c, nv);
                    // Serialized events are copied as Unity's serializer does: listeners added in
                    // code stay with the original.
                    else if (v is Events.UnityEventBase) f.SetValue(c, Activator.CreateInstance(v.GetType(), true));
                    else if (v is Array a && a.GetType().GetElementType().IsValueType) f.SetValue(c, a.Clone());
                }
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
