// Stand-in for Unity's UnityEngine.Networking.DownloadHandler/DownloadHandlerBuffer/DownloadHandlerFile:
// hold the body that UnityWebRequest received; the file handler also writes it to its file.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }
        /// <summary>
        /// Dispose is empty in this stub, unlike Unity, where it frees the handler's native memory.
        /// </summary>
        public void Dispose() { }
        internal virtual void Received(byte[] body) { m_Data = body; }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler == null ? null : www.downloadHandler.text; }
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_Path;
        public DownloadHandlerFile(string path) { m_Path = path; }
        internal override void Received(byte[] body)
        {
            base.Received(body);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(m_Path)));
            System.IO.File.WriteAllBytes(m_Path, body);
        }
    }
}
