// Stand-in for Unity's UnityEngine.Networking.DownloadHandler/DownloadHandlerBuffer: hold the body
// that UnityWebRequest received.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler == null ? null : www.downloadHandler.text; }
    }
}
