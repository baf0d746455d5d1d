using System;
using System.Collections;
using LuaInterface;
using UnityEngine;
using UnityEngine.Networking;

namespace calrivio
{
    /// <summary>
    /// A connection that Lua opens: CLuaConnection.New(handler), then Connect(host, port). The
    /// handler table's functions get the connection's events on the main thread, from
    /// DispatchNetwork: OnConnected(self), OnRecv(self, msg), OnSendFinish(self, len),
    /// OnError(self, code) and OnClose(self); msg is the received message as a Lua table
    /// (ProtocolCenter), which the C# handlers of NetMessageDispatcher and the Lua subscribers of
    /// NetMessageProcessor get first. Dispose gives the connection's slot back.
    /// </summary>
    public class CLuaConnection : IConnectionEventHandler
    {
        static int sHttpTimeout = 10;

        LuaTable mHandler;
        IConnection mConn;

        public CLuaConnection(LuaTable handler)
        {
            mHandler = handler;
        }

        public bool valid
        {
            get { return mHandler != null && mHandler.IsAlive; }
        }

        public bool isConnected
        {
            get { return mConn != null && mConn.isConnected; }
        }

        public bool Connect(string host, int port)
        {
            if (mConn == null)
                mConn = TSingletonX<CConnectionManager>.Me.NewConnection(this);
            return mConn != null && mConn.Connect(host, port);
        }

        public bool SendMessage(LuaTable msg)
        {
            if (!isConnected)
                return false;
            byte[] data = ProtocolCenter.MessageToBytes(msg);
            return data != null && mConn.Send(data);
        }

        /// <summary>
        /// Sends body, already encoded, after the head that the table's _src, _dest, _module and
        /// _action give.
        /// </summary>
        public bool SendBytes(byte[] body, LuaTable head)
        {
            if (!isConnected)
                return false;
            byte[] data = new byte[SGameMsgHead.SIZE + body.Length];
            ProtocolCenter.ReadHead(head).WriteToBytes(data, 0);
            Buffer.BlockCopy(body, 0, data, SGameMsgHead.SIZE, body.Length);
            return mConn.Send(data);
        }

        public bool TestConnected()
        {
            return mConn != null && mConn.TestConnected();
        }

        public void Close()
        {
            if (mConn != null)
                mConn.Close();
        }

        public void Dispose()
        {
            if (mConn != null)
            {
                mConn.Release();
                mConn = null;
            }
            if (mHandler != null)
            {
                mHandler.Dispose();
                mHandler = null;
            }
        }

        public static void SetReceive(bool receive)
        {
            TSingletonX<CConnectionManager>.Me.isReceive = receive;
        }

        public static void ResizeConnectMaxCount(int count)
        {
            TSingletonX<CConnectionManager>.Me.Resize(count);
        }

        /// <summary>
        /// Seconds that SendHttpMessage waits for an answer.
        /// </summary>
        public static void SetHttpTimeout(int seconds)
        {
            sHttpTimeout = seconds;
        }

        /// <summary>
        /// Posts form to url; callback(text, null) gets the answer, or callback(null, error).
        /// </summary>
        public static void SendHttpMessage(string url, WWWForm form, Action<string, string> callback)
        {
            BackgroundWorker.Me.StartCoroutine(PostForm(url, form, callback));
        }

        static IEnumerator PostForm(string url, WWWForm form, Action<string, string> callback)
        {
            UnityWebRequest request = UnityWebRequest.Post(url, form);
            request.timeout = sHttpTimeout;
            yield return request.SendWebRequest();
            if (callback == null)
                yield break;
            if (request.isNetworkError || request.isHttpError)
                callback(null, request.error);
            else
                callback(request.downloadHandler.text, null);
        }

        public void OnRecv(IConnection conn, byte[] data)
        {
            TSingletonX<CConnectionManager>.Me.CurSecond++;
            if (data.Length < SGameMsgHead.SIZE)
            {
                calrivioLogUtil.GError("CLuaConnection.OnRecv: a message of {0} bytes has no head", data.Length);
                return;
            }
            SGameMsgHead head = new SGameMsgHead();
            head.ReadFromBytes(data, 0);
            NetMessageDispatcher.Me.OnRecv(head, data, SGameMsgHead.SIZE);
            if (!valid)
                return;

            LuaTable msg = ProtocolCenter.BytesToMessage(mHandler.GetLuaState(), data);
            NetMessageProcessor.Me.OnRecv(head, msg);
            CallHandler("OnRecv", msg);
            msg.Dispose();
        }

        public void OnSendFinish(IConnection conn, int nLen)
        {
            CallHandler("OnSendFinish", nLen);
        }

        public void OnError(IConnection conn, int nErrorCode)
        {
            CallHandler("OnError", nErrorCode);
        }

        public void OnClose(IConnection conn)
        {
            CallHandler("OnClose", null);
        }

        public void OnConnected(IConnection conn)
        {
            CallHandler("OnConnected", null);
        }

        void CallHandler(string name, object arg)
        {
            if (!valid)
                return;
            // Read as Lua reads handler.name, so that a handler's class (its metatable) may hold it.
            LuaState state = mHandler.GetLuaState();
            int top = LuaDLL.lua_gettop(state.L);
            ToLua.Push(state.L, mHandler);
            state.LuaGetField(-1, name);
            LuaFunction func = ToLua.ToObject(state.L, -1) as LuaFunction;
            LuaDLL.lua_settop(state.L, top);
            if (func == null)
                return;
            try
            {
                if (arg == null)
                    func.Call(mHandler);
                else
                    func.Call(mHandler, arg);
            }
            catch (Exception e)
            {
                calrivioLogUtil.GError("CLuaConnection.{0} failed: {1}", name, e.Message);
            }
            finally
            {
                func.Dispose();
            }
        }
    }
}
