// Stand-in for Unity's UnityEngine.Ping: a real ICMP echo through .NET, finishing in the background.
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public sealed class Ping
    {
        volatile bool m_Done;
        volatile int m_Time = -1;

        public Ping(string address)
        {
            ip = address;
            var p = new System.Net.NetworkInformation.Ping();
            p.PingCompleted += (s, e) =>
            {
                if (e.Error == null && e.Reply != null && e.Reply.Status == IPStatus.Success) m_Time = (int)e.Reply.RoundtripTime;
                m_Done = true;
                p.Dispose();
            };
            try { p.SendAsync(address, 5000, null); }
            catch (System.Exception) { m_Done = true; }
        }

        public string ip { get; private set; }
        public bool isDone { get { return m_Done; } }
        public int time { get { return m_Time; } }
        /// <summary>
        /// Does nothing; the .NET ping here disposes itself once its reply or error arrives.
        /// </summary>
        public void DestroyPing() { }
    }
}
