/*
 * Buffers network events for one connection until the main loop hands them to an
 * IConnectionEventHandler. Two queues share one lock. m_Queue holds sent-data notices and ordinary
 * received packets, and Pop drains it in batches limited by count and time. m_ImmdQueue holds
 * errors, type-only events and gateway ping packets, and PopImmdQueue drains it completely.
 * Because the queues are separate, an event in one queue keeps no order relative to an event in
 * the other.
 */
using calrivio;
using UnityEngine;
using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// One queued event. Which fields matter depends on type: data for received packets, nLen for
    /// sent-data notices and error for errors.
    /// </summary>
    internal class CNetInfo
    {
        public EMNetInfo_Type type;
        public byte[] data;
        public int nLen;
        public EMNetErrorCode error;

        public CNetInfo()
        {
        }
    }

    internal class CNetInfoList
    {
        public CNetInfoList()
        {
            m_Queue = new Queue<CNetInfo>();
            m_Lock = new object();

            m_ImmdQueue = new Queue<CNetInfo>();
        }
        /// <summary>
        /// Only the length is kept; the sent bytes are not stored.
        /// </summary>
        public void PushSendFinishData(int nLen)
        {
            CNetInfo netInfo = new CNetInfo();
            netInfo.type = EMNetInfo_Type.EMNetInfo_SendData;
            netInfo.nLen = nLen;
            netInfo.error = EMNetErrorCode.NetErrorCode_None;

            lock (m_Lock)
            {
                m_Queue.Enqueue(netInfo);
            }
        }
        public void PushRecvData(byte[] data)
        {
            CNetInfo netInfo = new CNetInfo();
            netInfo.type = EMNetInfo_Type.EMNetInfo_RecvData;
            netInfo.data = data;
            netInfo.error = EMNetErrorCode.NetErrorCode_None;

            // The head is parsed only for a packet of exactly 11 bytes, and only module 5 with
            // action 13 goes to the immediate queue, so pings are not held back by the batch
            // limits of Pop.
            int iLen = data.Length;
            if (iLen == MSG_PING_LENGTH)
            {
                SGameMsgHead tmpHead = new SGameMsgHead();
                tmpHead.ReadFromBytes(data, 0);
                if(tmpHead.KeyModule == MSG_MODULEID_GATEWAY && tmpHead.KeyAction == MSG_GATEWAY_PING)
                {
                    lock (m_Lock)
                    {
                        m_ImmdQueue.Enqueue(netInfo);
                    }
                    return;
                }
            }

            lock (m_Lock)
            {
                m_Queue.Enqueue(netInfo);
            }
        }
        /// <summary>
        /// Errors skip the batched queue, so they are delivered on the next full drain of the
        /// immediate queue.
        /// </summary>
        public void Push(EMNetErrorCode error)
        {
            CNetInfo netInfo = new CNetInfo();
            netInfo.type = EMNetInfo_Type.EMNetInfo_Error;
            netInfo.data = null;
            netInfo.error = error;

            lock (m_Lock)
            {
                m_ImmdQueue.Enqueue(netInfo);
            }
        }
        public void Push(EMNetInfo_Type type)
        {
            CNetInfo netInfo = new CNetInfo();
            netInfo.type = type;
            netInfo.data = null;
            netInfo.error = EMNetErrorCode.NetErrorCode_None;

            lock (m_Lock)
            {
                m_ImmdQueue.Enqueue(netInfo);
            }
        }

        /// <summary>
        /// Handler callbacks run while m_Lock is held, so a Push from another thread waits until
        /// this batch ends.
        /// </summary>
        public void Pop(IConnection conn, IConnectionEventHandler eventHandler)
        {
            lock (m_Lock)
            {
                int len = m_Queue.Count;
                if (len <= 0)
                    return;

                // At most 64 events are handled per call; the rest stay queued for later calls.
                if (len > MAX_POP_COUNT)
                    len = MAX_POP_COUNT;

                float fBeiginTime = Time.realtimeSinceStartup + 0.01f;

                for (int i = 0; i < len; ++i)
                {
                    CNetInfo netinfo = m_Queue.Dequeue();
                    // When the handler is not valid, events are still dequeued and dropped, and
                    // the early-exit checks below are skipped, so the whole batch can be
                    // discarded.
                    if (eventHandler.valid)
                    {
                        if (netinfo.type == EMNetInfo_Type.EMNetInfo_RecvData)
                        {
                            eventHandler.OnRecv(conn, netinfo.data);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_SendData)
                        {
                            eventHandler.OnSendFinish(conn, netinfo.nLen);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Error)
                        {
                            eventHandler.OnError(conn, (int)netinfo.error);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Close)
                        {
                            eventHandler.OnClose(conn);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Connected)
                        {
                            eventHandler.OnConnected(conn);
                        }

                        // These checks run after each delivered event, so clearing isReceive, even
                        // from a handler, or going past about 10 ms stops the batch; the remaining
                        // events wait for the next call.
                        if (!TSingletonX<CConnectionManager>.Me.isReceive)
                            break;

                        if (Time.realtimeSinceStartup > fBeiginTime)
                            break;
                    }
                }
            }
        }

        public void PopImmdQueue(IConnection conn, IConnectionEventHandler eventHandler)
        {
            lock (m_Lock)
            {
                // Drains everything, with no limit on count or time.
                while (m_ImmdQueue.Count > 0)
                {
                    CNetInfo netinfo = m_ImmdQueue.Dequeue();
                    if (eventHandler.valid)
                    {
                        if (netinfo.type == EMNetInfo_Type.EMNetInfo_RecvData)
                        {
                            eventHandler.OnRecv(conn, netinfo.data);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_SendData)
                        {
                            eventHandler.OnSendFinish(conn, netinfo.nLen);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Error)
                        {
                            eventHandler.OnError(conn, (int)netinfo.error);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Close)
                        {
                            eventHandler.OnClose(conn);
                        }
                        else if (netinfo.type == EMNetInfo_Type.EMNetInfo_Connected)
                        {
                            eventHandler.OnConnected(conn);
                        }
                    }
                }
            }
        }

        const byte MAX_POP_COUNT = 64;
        // 电子竞技的那个ping消息约定长度为11
        const int MSG_PING_LENGTH = 11;
        // 网关的消息ID约定为5
        const int MSG_MODULEID_GATEWAY = 5;
        // ping消息的action
        const int MSG_GATEWAY_PING = 13;

        Queue<CNetInfo> m_Queue;
        Queue<CNetInfo> m_ImmdQueue;
        object m_Lock;
    }
}
