// Stand-in for Unity's UnityEngine.Shader: a named shader; there are no shader programs here, so
// every shader the code asks for is found and supported.
namespace UnityEngine
{
    public sealed class Shader : Object
    {
        public Shader() { }
        Shader(string name) { this.name = name; }

        public bool isSupported { get { return true; } }
        public int renderQueue { get; set; } = 2000;

        public static Shader Find(string name) { return string.IsNullOrEmpty(name) ? null : new Shader(name); }
    }
}
