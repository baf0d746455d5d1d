using System;
using System.Collections.Generic;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// Hands the messages that the connections receive to the Lua functions subscribed to them. A
    /// subscription (module, group, cmd) takes the messages whose head has module KeyModule, group
    /// SrcEndPoint and cmd KeyAction; a group or cmd of 0 takes any. Subscribers run by ascending
    /// orderLevel, those of one level in the order they came, each with the message as a Lua table.
    /// </summary>
    public class NetMessageProcessor
    {
        class Subscriber
        {
            public int module;
            public int group;
            public int cmd;
            public int orderLevel;
            public LuaFunction handler;
        }

        static NetMessageProcessor sMe;

        public static NetMessageProcessor Me
        {
            get
            {
                if (sMe == null)
                    sMe = new NetMessageProcessor();
                return sMe;
            }
        }

        List<Subscriber> mSubscribers = new List<Subscriber>();
        bool mInited = false;

        /// <summary>
        /// Registers the C# handlers of the messages that skip Lua, once.
        /// </summary>
        public void Init()
        {
            if (mInited)
                return;
            mInited = true;
            EntityMessageProcessor.Register();
        }

        public void Subscribe(int module, int filterProtocolGroup, int filterProtocolCmd, int orderLevel, LuaFunction handler)
        {
            if (handler == null)
                return;
            Subscriber s = new Subscriber();
            s.module = module;
            s.group = filterProtocolGroup;
            s.cmd = filterProtocolCmd;
            s.orderLevel = orderLevel;
            s.handler = handler;
            int index = mSubscribers.Count;
            while (index > 0 && mSubscribers[index - 1].orderLevel > orderLevel)
                --index;
            mSubscribers.Insert(index, s);
        }

        public void Unsubscribe(int module, int filterProtocolGroup, int filterProtocolCmd, int orderLevel, LuaFunction handler)
        {
            for (int i = 0; i < mSubscribers.Count; ++i)
            {
                Subscriber s = mSubscribers[i];
                if (s.module == module && s.group == filterProtocolGroup && s.cmd == filterProtocolCmd
                    && s.orderLevel == orderLevel && s.handler == handler)
                {
                    mSubscribers.RemoveAt(i);
                    s.handler.Dispose();
                    break;
                }
            }
            // The handle Lua handed in for this call is given back too.
            if (handler != null)
                handler.Dispose();
        }

        public void OnRecv(SGameMsgHead head, LuaTable msg)
        {
            Subscriber[] subscribers = mSubscribers.ToArray();
            for (int i = 0; i < subscribers.Length; ++i)
            {
                Subscriber s = subscribers[i];
                if (s.module != head.KeyModule || (s.group != 0 && s.group != head.SrcEndPoint)
                    || (s.cmd != 0 && s.cmd != head.KeyAction))
                    continue;
                try
                {
                    s.handler.Call(msg);
                }
                catch (Exception e)
                {
                    calrivioLogUtil.GError("NetMessageProcessor: subscriber of {0}/{1} failed: {2}", head.KeyModule, head.KeyAction, e.Message);
                }
            }
        }
    }
}
