// Stand-in for Unity's UnityEngine.AndroidJavaObject: a plain stand-in for the device's Java side.
// No Java runs here: every call returns the type's default and starts no SDK.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }
}
