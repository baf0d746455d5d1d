/*
 * Drives the network layer over real loopback sockets. A thread-pool task plays the server while
 * the test steps the engine loop and polls Lua through StepUntil, because connection callbacks
 * reach Lua only as frames run. On the wire, a frame is a two-byte big-endian length, then a
 * six-byte head (source, destination, then module and action as little-endian 16-bit values), then
 * the body; the bytes checked in the chat test spell this out. A protocol text loaded into
 * ProtocolCenter names each message's fields, and the Handler script records every callback in the
 * global got table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Task = System.Threading.Tasks.Task;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class NetworkTests
{
    /// <summary>
    /// Builds the head and body only; Frame adds the length prefix.
    /// </summary>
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
        // Zero source and destination act as a wildcard: the (0,0) registration gets every module
        // 40, action 301 message, while the exact one gets only (1,2). A message sent as (0,0)
        // matches only the wildcard, and when both match, the exact callback runs first.
        NetMessageDispatcher.Me.Register(1, 2, 40, 301, exact);
        NetMessageDispatcher.Me.Register(0, 0, 40, 301, any);
        NetMessageDispatcher.Me.Register(1, 2, 40, 302, other);
        try
        {
            foreach (byte[] data in new[] { Message(1, 2, 40, 301, 7), Message(3, 2, 40, 301, 8), Message(0, 0, 40, 301, 9) })
            {
                var head = new SGameMsgHead();
                head.ReadFromBytes(data, 0);
                NetMessageDispatcher.Me.OnRecv(head, data, SGameMsgHead.SIZE);
            }
            Assert.Equal(new[] { "exact 7", "any 1", "any 3", "any 0" }, got);
        }
        finally
        {
            // The dispatcher is a process-wide singleton, so unregistering in finally keeps these
            // callbacks out of later tests.
            NetMessageDispatcher.Me.Unregister(1, 2, 40, 301, exact);
            NetMessageDispatcher.Me.Unregister(0, 0, 40, 301, any);
            NetMessageDispatcher.Me.Unregister(1, 2, 40, 302, other);
        }
    }

    /// <summary>
    /// The '#' line is skipped. MsgChat is module 7, action 21, the length of ids comes from n, and
    /// str goes out as a u16 length plus the raw bytes, as the sent bytes below show.
    /// </summary>
    const string Protocol = "# test protocol\nMsgChat 7 21 channel:u8 n:u16 ids:i32[n] text:str\n";

    /// <summary>
    /// The handler sets got.connected, got.recv, got['a' .. action] and got.error, and done(key) is
    /// the check StepUntil polls.
    /// </summary>
    const string Handler = @"
        got = {}
        Handler = {}
        Handler.__index = Handler
        function Handler:OnConnected() got.connected = true end
        function Handler:OnRecv(msg) got.recv = msg; got['a' .. msg._action] = true end
        function Handler:OnError(code) got.error = code end
        function done(key) return got[key] ~= nil end
        conn = calrivio.CLuaConnection.New(setmetatable({}, Handler))";

    // Runs frames, as the player does, until Lua's got[key] is set.
    static bool StepUntil(LuaState L, string key)
    {
        // Each pass runs one 0.02 s frame so queued callbacks reach Lua, then calls done(key) as a
        // protected call. The loop gives up after 5 s of wall time and sleeps 5 ms between passes.
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            EngineLoop.Step(0.02f);
            LuaFunction done = L.GetFunction("done");
            done.BeginPCall();
            done.Push(key);
            done.PCall();
            bool ok = done.CheckBoolean();
            done.EndPCall();
            if (ok)
                return true;
            Thread.Sleep(5);
        }
        return false;
    }

    static byte[] ReadExactly(Socket s, int count)
    {
        byte[] buf = new byte[count];
        // Receive may return fewer bytes than asked for, so this loops until count bytes have
        // arrived.
        for (int got = 0; got < count; )
            got += s.Receive(buf, got, count - got, SocketFlags.None);
        return buf;
    }

    [Fact]
    public void LuaConnectionSendsAMessageAndItsHandlerGetsTheReply()
    {
        EngineCollection.Fresh();
        BackgroundWorker worker = BackgroundWorker.Me;
        Assert.True(ProtocolCenter.LoadProtocolFromBytes(Encoding.UTF8.GetBytes(Protocol)));
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        byte[] sent = null;
        Task server = Task.Run(() =>
        {
            using (Socket s = listener.AcceptSocket())
            {
                byte[] len = ReadExactly(s, 2);
                // The two length bytes are big-endian.
                sent = ReadExactly(s, (len[0] << 8) | len[1]);
                // The reply comes in two pieces, cut inside its head.
                byte[] reply = Message(1, 2, 7, 21, 5, 1, 0, 42, 0, 0, 0, 2, 0, (byte)'o', (byte)'k');
                byte[] frame = new byte[reply.Length + 2];
                frame[1] = (byte)reply.Length;
                reply.CopyTo(frame, 2);
                // The first piece is 5 bytes: the length plus the first three head bytes. The
                // client must keep this partial frame until the rest arrives 50 ms later.
                s.Send(frame, 0, 5, SocketFlags.None);
                Thread.Sleep(50);
                s.Send(frame, 5, frame.Length - 5, SocketFlags.None);
                // The client's Dispose closes the stream.
                Assert.Equal(0, s.Receive(new byte[1]));
            }
        });

        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            // Connect returns true at once and the connection comes up later. Subscribe adds a
            // second receiver for the reply alongside the handler.
            L.DoString(Handler + @"
                function sub(msg) got.sub = msg.channel end
                calrivio.NetMessageProcessor.Me:Subscribe(7, 1, 21, 0, sub)
                assert(conn:Connect('127.0.0.1', " + port + @"))");
            try
            {
                Assert.True(StepUntil(L, "connected"));
                L.DoString("assert(conn.isConnected and conn:TestConnected())");
                L.DoString("assert(conn:SendMessage({ _name = 'MsgChat', _src = 2, _dest = 3, channel = 4, n = 2, ids = { 10, -1 }, text = 'h\\195\\169' }))");
                Assert.True(StepUntil(L, "recv"));
                // Head: 2, 3 are source and destination; 7,0 and 21,0 are module and action. Body:
                // channel 4; n = 2 as 2,0; ids 10 and -1, the latter as four 255s; text as length
                // 3 followed by its three UTF-8 bytes, unchanged.
                Assert.Equal(new byte[] { 2, 3, 7, 0, 21, 0, 4, 2, 0, 10, 0, 0, 0, 255, 255, 255, 255, 3, 0, (byte)'h', 0xC3, 0xA9 }, sent);
                // The reply decodes to n = 1, ids {42} and text 'ok', and the subscriber saw
                // channel 5.
                L.DoString(@"
                    local m = got.recv
                    assert(m._name == 'MsgChat' and m._src == 1 and m._dest == 2 and m.n == 1 and m.ids[1] == 42 and m.text == 'ok', 'reply')
                    assert(got.sub == 5, 'subscriber')");
            }
            finally
            {
                // Dispose closes the socket, which ends the server task's final Receive with 0.
                L.DoString("calrivio.NetMessageProcessor.Me:Unsubscribe(7, 1, 21, 0, sub) conn:Dispose()");
                listener.Stop();
            }
        }
        // The server task's AggregateException is unwrapped so a failed server-side assertion
        // shows up as itself.
        try { Assert.True(server.Wait(5000)); } catch (AggregateException e) { throw e.InnerException; }
    }

    static byte[] Frame(byte[] msg)
    {
        byte[] frame = new byte[msg.Length + 2];
        // Only the low length byte is written and frame[0] stays 0, so this works for messages
        // under 256 bytes.
        frame[1] = (byte)msg.Length;
        msg.CopyTo(frame, 2);
        return frame;
    }

    [Fact]
    public void PingArrivesWhileReceivingIsPausedAndOtherMessagesWait()
    {
        EngineCollection.Fresh();
        BackgroundWorker worker = BackgroundWorker.Me;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var paused = new ManualResetEventSlim();
        Task server = Task.Run(() =>
        {
            using (Socket s = listener.AcceptSocket())
            {
                // The server holds back until receiving is switched off, so both messages arrive
                // while receiving is paused.
                paused.Wait(5000);
                // A data message, then a ping of 11 bytes (module 5, action 13).
                s.Send(Frame(Message(1, 2, 9, 1)));
                // The ping is a six-byte head plus five zero bytes, 11 bytes in all.
                s.Send(Frame(Message(1, 2, 5, 13, 0, 0, 0, 0, 0)));
                Assert.Equal(0, s.Receive(new byte[1]));
            }
        });

        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(Handler + " assert(conn:Connect('127.0.0.1', " + port + "))");
            try
            {
                Assert.True(StepUntil(L, "connected"));
                // SetReceive is called on the class, not on conn.
                L.DoString("calrivio.CLuaConnection.SetReceive(false)");
                paused.Set();
                // The ping (action 13) gets through even though it was sent after the data
                // message, which stays held until receiving resumes.
                Assert.True(StepUntil(L, "a13"));
                L.DoString("assert(got.a1 == nil)");
                L.DoString("calrivio.CLuaConnection.SetReceive(true)");
                Assert.True(StepUntil(L, "a1"));
            }
            finally
            {
                // Receiving is restored in finally because the setting belongs to the class and
                // would otherwise carry into later tests.
                L.DoString("calrivio.CLuaConnection.SetReceive(true) conn:Dispose()");
                listener.Stop();
            }
        }
        try { Assert.True(server.Wait(5000)); } catch (AggregateException e) { throw e.InnerException; }
    }

    [Fact]
    public void ConnectionClosedByTheServerIsNoLongerConnectedWhenOnCloseComes()
    {
        EngineCollection.Fresh();
        BackgroundWorker worker = BackgroundWorker.Me;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The server accepts the connection and closes it at once.
        Task server = Task.Run(() => listener.AcceptSocket().Close());

        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            // OnClose records isConnected as seen inside the callback; the test expects false.
            L.DoString(Handler + " function Handler:OnClose() got.closed = conn.isConnected end assert(conn:Connect('127.0.0.1', " + port + "))");
            try
            {
                Assert.True(StepUntil(L, "closed"));
                L.DoString("assert(got.closed == false and not conn:TestConnected())");
            }
            finally
            {
                L.DoString("conn:Dispose()");
                listener.Stop();
            }
        }
        Assert.True(server.Wait(5000));
    }

    [Fact]
    public void RefusedConnectionReachesTheHandlersErrorCallback()
    {
        EngineCollection.Fresh();
        BackgroundWorker worker = BackgroundWorker.Me;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The port comes from a listener that is stopped again, so a connect there is refused.
        listener.Stop();

        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            // Connect still returns true here; the refusal arrives later through OnError.
            L.DoString(Handler + " assert(conn:Connect('127.0.0.1', " + port + "))");
            try
            {
                Assert.True(StepUntil(L, "error"));
                L.DoString("assert(got.error == 1 and not got.connected and not conn.isConnected)");
            }
            finally
            {
                L.DoString("conn:Dispose()");
            }
        }
    }
}
