// Stand-in for Unity's UnityEngine.Object: holds a name and follows Unity's null rule
// (a destroyed object compares equal to null and is false as a bool).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId = 1;
        internal bool m_Destroyed;
        int m_InstanceID = s_NextId++;

        public string name { get; set; }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }
        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other) { return other is Object o ? this == o : (other == null && !IsAlive(this)); }
        public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }

        static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = !IsAlive(x), yn = !IsAlive(y);
            if (xn && yn) return true;
            if (xn || yn) return false;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return IsAlive(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            if (t > 0f) EngineLoop.DestroyLater(obj, t);
            else EngineLoop.Destroy(obj);
        }
        [Obsolete("use Object.Destroy instead.")] public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        [Obsolete("use Object.Destroy instead.")] public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, so any live object is destroyed; Unity refuses to
        /// destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (IsAlive(obj)) EngineLoop.Destroy(obj); }
        /// <summary>
        /// Does nothing in this stub; in Unity the object is kept when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        protected internal virtual void OnDestroyObject() { m_Destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = clone is GameObject g ? g.transform : clone is Component c ? c.transform : null;
            if (t != null) t.SetParent(parent, worldPositionStays);
            return clone;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = clone is GameObject g ? g.transform : clone is Component c ? c.transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T clone = Instantiate(original, parent);
            Transform t = clone is GameObject g ? g.transform : clone is Component c ? c.transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate<Object>(original, parent); }
        public static Object Instantiate(Object original)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return GameObject.Clone(go, null);
            if (original is Component comp) return GameObject.Clone(comp.gameObject, null).GetComponent(comp.GetType());
            // MemberwiseClone copies fields shallowly, so a copied ScriptableObject shares its
            // lists and arrays with the original; Unity's Instantiate copies serialized data into
            // new lists and arrays.
            Object copy = (Object)original.MemberwiseClone();
            copy.m_InstanceID = s_NextId++;
            copy.name = original.name + "(Clone)";
            return copy;
        }
        internal Object CloneShallow() { Object copy = (Object)MemberwiseClone(); copy.m_InstanceID = s_NextId++; return copy; }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in FindObjectsOfType(type)) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (GameObject go in GameObject.AllObjects())
            {
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.m_Components) if (type.IsInstanceOfType(c) && c) list.Add(c);
            }
            return list.ToArray();
        }
    }

    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
}
