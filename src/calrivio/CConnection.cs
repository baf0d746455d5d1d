using System;
using System.Net.Sockets;
using System.Threading;

namespace calrivio
{
    /// <summary>
    /// A TCP connection. Connect starts a socket thread that connects, then reads the stream and
    /// cuts it into messages: on the wire each message is a 2-byte length in network byte order
    /// followed by that many bytes, the head and the body. The thread queues what it finds in a
    /// CNetInfoList, and DispatchNetwork hands it to the event handler on the main thread. Events
    /// of a socket that Close or a new Connect has replaced are dropped.
    /// </summary>
    public class CConnection : IConnection
    {
        public const int MAX_MSG_LENGTH = 0xFFFF;

        IConnectionEventHandler m_Handler;
        IConnectionManager m_Manager;
        CNetInfoList m_NetInfoList = new CNetInfoList();
        volatile Socket m_Socket;

        public int ManagerID { get; set; }

        public bool Create(IConnectionEventHandler eventHandler, IConnectionManager manager)
        {
            m_Handler = eventHandler;
            m_Manager = manager;
            return eventHandler != null;
        }

        public bool Connect(string host, int port)
        {
            Close();
            if (string.IsNullOrEmpty(host) || port <= 0 || port > 0xFFFF)
                return false;

            Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;
            m_Socket = socket;
            Thread thread = new Thread(() => SocketThread(socket, host, port));
            thread.IsBackground = true;
            thread.Name = "CConnection " + host + ":" + port;
            thread.Start();
            return true;
        }

        void SocketThread(Socket socket, string host, int port)
        {
            try
            {
                socket.Connect(host, port);
            }
            catch (Exception e)
            {
                if (socket == m_Socket)
                {
                    calrivioLogUtil.GWarning("CConnection.Connect {0}:{1} failed: {2}", host, port, e.Message);
                    m_NetInfoList.Push(EMNetErrorCode.NetErrorCode_ConnectFailed);
                }
                return;
            }

            if (socket != m_Socket)
                return;
            m_NetInfoList.Push(EMNetInfo_Type.EMNetInfo_Connected);

            byte[] lenBuf = new byte[2];
            try
            {
                while (ReadFull(socket, lenBuf, 2))
                {
                    byte[] msg = new byte[(lenBuf[0] << 8) | lenBuf[1]];
                    if (!ReadFull(socket, msg, msg.Length))
                        break;
                    if (socket != m_Socket)
                        return;
                    m_NetInfoList.PushRecvData(msg);
                }
            }
            catch (Exception e)
            {
                if (socket != m_Socket)
                    return;
                calrivioLogUtil.GWarning("CConnection receive failed: {0}", e.Message);
                m_NetInfoList.Push(EMNetErrorCode.NetErrorCode_RecvFailed);
            }

            // The stream has ended: the connection no longer reads as connected when OnClose comes.
            socket.Close();
            if (socket == m_Socket)
                m_NetInfoList.Push(EMNetInfo_Type.EMNetInfo_Close);
        }

        // False when the peer closed the stream before count bytes came.
        static bool ReadFull(Socket socket, byte[] buf, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int n = socket.Receive(buf, offset, count - offset, SocketFlags.None);
                if (n <= 0)
                    return false;
                offset += n;
            }
            return true;
        }

        /// <summary>
        /// Frames and sends one message (head and body) at once; OnSendFinish follows with its
        /// length.
        /// </summary>
        public bool Send(byte[] data)
        {
            Socket socket = m_Socket;
            if (socket == null || !socket.Connected || data == null || data.Length > MAX_MSG_LENGTH)
                return false;

            byte[] frame = new byte[data.Length + 2];
            frame[0] = (byte)(data.Length >> 8);
            frame[1] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, frame, 2, data.Length);
            try
            {
                socket.Send(frame);
            }
            catch (Exception e)
            {
                calrivioLogUtil.GWarning("CConnection.Send failed: {0}", e.Message);
                m_NetInfoList.Push(EMNetErrorCode.NetErrorCode_SendFailed);
                return false;
            }

            m_NetInfoList.PushSendFinishData(data.Length);
            return true;
        }

        public bool isConnected
        {
            get
            {
                Socket socket = m_Socket;
                return socket != null && socket.Connected;
            }
        }

        /// <summary>
        /// Also asks the socket: a stream the peer has closed reads as readable with nothing
        /// available.
        /// </summary>
        public bool TestConnected()
        {
            Socket socket = m_Socket;
            if (socket == null || !socket.Connected)
                return false;
            try
            {
                return !(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            Socket socket = m_Socket;
            m_Socket = null;
            if (socket == null)
                return;
            try
            {
                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            socket.Close();
        }

        public void Release()
        {
            Close();
            m_Manager.DelConnection(ManagerID);
        }

        public void RecvImmdData()
        {
            m_NetInfoList.PopImmdQueue(this, m_Handler);
        }

        public void RecvData()
        {
            m_NetInfoList.Pop(this, m_Handler);
        }
    }
}
