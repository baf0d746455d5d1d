/*
 * Routes decoded network messages to callbacks registered by source endpoint, destination
 * endpoint, module and action. Register and Unregister maintain a list of callbacks under a 64-bit
 * key built by GetKey. OnRecv looks up the key from the message head and also the key that ignores
 * endpoints, then runs each list in registration order.
 */
using System.Collections.Generic;

namespace calrivio{
    public class NetMessageDispatcher
    {

        private static NetMessageDispatcher sInstance;

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static NetMessageDispatcher Me
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new NetMessageDispatcher();
                }
                return sInstance;
            }
        }


        private Dictionary<ulong, List<NetMessageRecvCallback>> mRecvCalls = new Dictionary<ulong, List<NetMessageRecvCallback>>();

        public void Register(int src, int dest, int module, int action, NetMessageRecvCallback callback)
        {
            ulong key = GetKey(src, dest, module, action);
            List<NetMessageRecvCallback> callList = null;
            if(!mRecvCalls.TryGetValue(key, out callList))
            {
                callList = new List<NetMessageRecvCallback>();
                mRecvCalls.Add(key, callList);
            }

            // Duplicates are allowed, so a callback registered twice runs twice per message.
            callList.Add(callback);
        }

        public void Unregister(int src, int dest, int module, int action, NetMessageRecvCallback callback)
        {
            ulong key = GetKey(src, dest, module, action);
            List<NetMessageRecvCallback> callList = null;
            if (!mRecvCalls.TryGetValue(key, out callList))
                return;

            // Removes only the first matching entry, and the key's list stays in the dictionary
            // even when it is empty.
            callList.Remove(callback);
        }

        public static ulong GetKey(int src, int dest, int module, int action)
        {
            // Layout: src from bit 40, dest from bit 32, module from bit 16 and action in the low
            // bits. For example, src 0, dest 0, module 3 and action 225 give 3*65536 + 225 =
            // 196833.
            ulong key = (((ulong)src) << 40) + (((ulong)dest) << 32) + ((ulong)(module << 16)) + ((ulong)action);
            return key;
        }

        /// <summary>
        /// A handler registered for the exact endpoints and one registered for 0,0 both run. When
        /// the head's endpoints are both 0, that list runs once.
        /// </summary>
        public void OnRecv(SGameMsgHead head, byte[] buffer, int offset)
        {
            List<NetMessageRecvCallback> callList = null;
            if(mRecvCalls.TryGetValue(GetKey(head.SrcEndPoint, head.DestEndPoint, head.KeyModule, head.KeyAction), out callList))
            {
                Call(callList, head, buffer, offset);
            }

            if ((head.SrcEndPoint != 0 || head.DestEndPoint != 0) && mRecvCalls.TryGetValue(GetKey(0, 0, head.KeyModule, head.KeyAction), out callList))
            {
                Call(callList, head, buffer, offset);
            }

        }

        void Call(List<NetMessageRecvCallback> calls, SGameMsgHead head, byte[] buff, int offset)
        {
            // Count is read again on each pass, so a callback added to this list during dispatch
            // also runs in the same call.
            for(int index = 0; index < calls.Count; index++)
            {
                calls[index](head, buff, offset);
            }
        }
    }
}
