/*
 * Keeps the live network connections in a compact array and drives their receive processing on
 * each call to DispatchNetwork. NewConnection appends at m_nCurPos and stamps the slot index on
 * the connection as its ManagerID. DelConnection fills the gap with the last entry, so the
 * occupied slots are always 0 to m_nCurPos-1. DispatchNetwork first lets every connection handle
 * its immediate data, then, while isReceive stays true, lets them handle regular data within a
 * short time budget. Only when that second pass finishes does it record the per-second sample that
 * MsgCountPreSecond reads.
 */
using calrivio;
using System;
using UnityEngine;

namespace calrivio
{
    public class CConnectionManager : TSingletonX<CConnectionManager>, IConnectionManager
    {
        public CConnectionManager()
        {
            m_Connections = new CConnection[m_MaxCount];
            m_nCurPos = 0;
        }

        /// <summary>
        /// Only grows the array: a count not above the current length is ignored, and existing
        /// entries keep their slots in the larger array.
        /// </summary>
        public void Resize(int count)
        {
            if (count <= m_Connections.Length)
                return;

            m_MaxCount = count;
            CConnection[] tmpConns = m_Connections;
            m_Connections = new CConnection[m_MaxCount];
            Array.Copy(tmpConns, m_Connections, tmpConns.Length);
        }

        public IConnection NewConnection(IConnectionEventHandler eventHandler)
        {
            if (m_nCurPos >= m_MaxCount)
            {
                calrivioLogUtil.GError("NewConnection failed! m_nCurPos >= MAX_COUNT. m_nCurPos=" + m_nCurPos + " MAX_COUNT=" + m_MaxCount);
                return null;
            }

            if (eventHandler == null)
            {
                calrivioLogUtil.GError("NewConnection failed! eventHandler == null");
                return null;
            }

            CConnection conn = new CConnection();
            // If Create fails, no slot is used and m_nCurPos stays the same.
            if (!conn.Create(eventHandler, this))
                return null;

            conn.ManagerID = m_nCurPos;
            m_Connections[m_nCurPos++] = conn;

            return conn;
        }

        public void DelConnection(int nID)
        {
            if (nID >= m_MaxCount || nID < 0)
            {
                calrivioLogUtil.GError("CConnectionManager::DelConnection Invalid nID=" + nID + ",MAX_COUNT="+ m_MaxCount);
                return;
            }

            // Slots from m_nCurPos onward are kept null, so this check also rejects ids that are
            // in range but not in use.
            if (m_Connections[nID] == null)
            {
                calrivioLogUtil.GError("CConnectionManager::DelConnection m_Connections[nID] == null nID=" + nID);
                return;
            }

            if (nID == m_nCurPos - 1)
            {
                m_Connections[nID] = null;
            }
            else
            {
                // Swap-remove: with connections in slots 0 to 2, deleting 0 moves the connection
                // in slot 2 into slot 0 and rewrites its ManagerID to 0, so a connection's id can
                // change when another connection is deleted.
                m_Connections[nID] = m_Connections[m_nCurPos - 1];
                m_Connections[nID].ManagerID = nID;
                m_Connections[m_nCurPos - 1] = null;
            }

            m_nCurPos--;
        }

        void UpdateMsgCount()
        {
            if( mStartTime == 0 )
                mStartTime = Time.realtimeSinceStartup;

            // Takes a sample only once at least one second of real time has passed since the last
            // sample.
            if( Time.realtimeSinceStartup < mStartTime + 1 )
                return;

            // After nine samples the history slides: entries 1 to 9 move down by one and the new
            // sample goes into slot 9, so the last ten seconds are kept.
            if( mCurIndex >= 9 )
            {
                for( int i = 0; i < 9; ++ i )
                {
                    mMsgCountPreSecond[i] = mMsgCountPreSecond[i + 1];
                }
                mMsgCountPreSecond[mCurIndex] = mCurSecond;
            }
            else
            {
                mMsgCountPreSecond[mCurIndex] = mCurSecond;
                mCurIndex++;
            }

            mCurSecond = 0;
            mStartTime = Time.realtimeSinceStartup;
        }

        public int MsgCountPreSecond
        {
            get {
                // Until nine seconds have been sampled, a fixed 1000 is returned. After that the
                // result is the largest of slots 4 to 8; for example, samples 3, 7, 5, 2 and 6
                // there give 7.
                if (mCurIndex < 9 )
                    return 1000;

                int nTmp = 0;
                for( int i = 4; i < 9; ++ i )
                {
                    if( nTmp < mMsgCountPreSecond[i] )
                        nTmp = mMsgCountPreSecond[i];
                }

                return nTmp;
            }
        }

        public int CurSecond 
        {
            get { return mCurSecond; }
            set { mCurSecond = value; }
        }

        public void DispatchNetwork()
        {
            int i;
            for (i = 0; i < m_nCurPos; ++i)
            {
                if (m_Connections[i] != null)
                    m_Connections[i].RecvImmdData();
            }

            if (!isReceive)
                return;

            // Sets a budget of ten milliseconds for the regular pass. It is checked after each
            // connection, so at least one connection is processed, and running out of time skips
            // UpdateMsgCount for this call.
            float fBeiginTime = Time.realtimeSinceStartup + 0.01f;

            for (i = 0; i < m_nCurPos; ++i)
            {
                if (m_Connections[i] != null)
                    m_Connections[i].RecvData();

                if (!isReceive)
                    return;

                if (Time.realtimeSinceStartup > fBeiginTime)
                    return;
            }

            UpdateMsgCount();
        }

        public bool isReceive
        {
            get { return mIsReceive; }
            set { mIsReceive = value; }
        }

        int m_MaxCount = 2;
        CConnection[] m_Connections;
        int m_nCurPos = 0;
        private bool mIsReceive = true;

        private float mStartTime = 0;
        private int   mCurSecond = 0;
        private int[] mMsgCountPreSecond = new int[10];
        private int mCurIndex = 0;
    }
}
