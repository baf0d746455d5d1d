// Part of the engine stand-in: what Unity's serializer does for a new component that the code
// relies on. A serialized UnityEvent field (public or [SerializeField]) is never null in Unity,
// so one left null by the constructor gets a new, empty event.
using System;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class SerializedFields
    {
        internal static void CreateEvents(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(UnityEventBase).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract || f.IsNotSerialized) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (f.GetValue(c) == null && f.FieldType.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(f.FieldType));
                }
        }
    }
}
