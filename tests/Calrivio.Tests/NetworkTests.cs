using System.Collections.Generic;
using calrivio;
using Xunit;

[Collection("Engine")]
public class NetworkTests
{
    static byte[] Message(byte src, byte dest, ushort module, ushort action, params byte[] body)
    {
        var head = new SGameMsgHead { SrcEndPoint = src, DestEndPoint = dest, KeyModule = module, KeyAction = action };
        byte[] data = new byte[SGameMsgHead.SIZE + body.Length];
        head.WriteToBytes(data, 0);
        body.CopyTo(data, SGameMsgHead.SIZE);
        return data;
    }

    [Fact]
    public void DispatcherCallsTheSubscriberOfItsKeyOnly()
    {
        var got = new List<string>();
        NetMessageRecvCallback exact = (h, b, o) => got.Add("exact " + b[o]);
        NetMessageRecvCallback any = (h, b, o) => got.Add("any " + h.SrcEndPoint);
        NetMessageRecvCallback other = (h, b, o) => got.Add("other");
        NetMessageDispatcher.Me.Register(1, 2, 40, 301, exact);
        NetMessageDispatcher.Me.Register(0, 0, 40, 301, any);
        NetMessageDispatcher.Me.Register(1, 2, 40, 302, other);
        try
        {
            foreach (byte[] data in new[] { Message(1, 2, 40, 301, 7), Message(3, 2, 40, 301, 8) })
            {
                var head = new SGameMsgHead();
                head.ReadFromBytes(data, 0);
                NetMessageDispatcher.Me.OnRecv(head, data, SGameMsgHead.SIZE);
            }
            Assert.Equal(new[] { "exact 7", "any 1", "any 3" }, got);
        }
        finally
        {
            NetMessageDispatcher.Me.Unregister(1, 2, 40, 301, exact);
            NetMessageDispatcher.Me.Unregister(0, 0, 40, 301, any);
            NetMessageDispatcher.Me.Unregister(1, 2, 40, 302, other);
        }
    }
}
