// Stand-in for Unity's UnityEngine.Networking.UploadHandler/UploadHandlerRaw: the body that
// UnityWebRequest sends.
using System;

namespace UnityEngine.Networking
{
    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
}
