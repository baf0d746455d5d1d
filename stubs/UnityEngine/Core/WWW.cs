// Stand-in for Unity's UnityEngine.WWW: a GET through the UnityWebRequest stand-in (real HTTP),
// done on a later frame.
using System;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_Request;

        public WWW(string url)
        {
            m_Request = new UnityWebRequest(url) { downloadHandler = new DownloadHandlerBuffer() };
            m_Request.SendWebRequest();
        }

        public string url { get { return m_Request.url; } }
        public bool isDone { get { return m_Request.isDone; } }
        public string error { get { return isDone ? m_Request.error : null; } }
        public byte[] bytes { get { return isDone ? m_Request.downloadHandler.data ?? new byte[0] : new byte[0]; } }
        public string text { get { return isDone ? m_Request.downloadHandler.text ?? "" : ""; } }
        public override bool keepWaiting { get { return !isDone; } }
        public void Dispose() { m_Request.Dispose(); }
    }
}
