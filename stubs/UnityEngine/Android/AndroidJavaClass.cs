// Stand-in for Unity's UnityEngine.AndroidJavaClass: a plain stand-in for a Java class on the
// device. No Java runs here: static calls return the type's default.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
