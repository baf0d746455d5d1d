// Stand-in for the game server, which is not rebuilt: it listens on 127.0.0.1 at the port given,
// accepts connections and sends back every message it receives, so that the client's receive path
// runs. Messages are framed as the client's CConnection frames them: a 2-byte length in network
// byte order, then the message, whose 6-byte head is source endpoint, destination endpoint,
// module (2 bytes, little-endian) and action (2 bytes). The reply swaps the two endpoints and
// puts 1 in place of a zero one, so it always has non-zero endpoints. A ping (module 5, action 13)
// is answered the same way.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class GameServer
{
    static int Main(string[] args)
    {
        int port;
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: GameServer <port>");
            return 2;
        }

        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("game server stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        while (true)
        {
            Socket client = listener.AcceptSocket();
            Thread thread = new Thread(() => Serve(client));
            thread.IsBackground = true;
            thread.Start();
        }
    }

    static void Serve(Socket client)
    {
        Console.WriteLine("connection from " + client.RemoteEndPoint);
        byte[] lenBuf = new byte[2];
        try
        {
            while (ReadFull(client, lenBuf))
            {
                byte[] msg = new byte[(lenBuf[0] << 8) | lenBuf[1]];
                if (!ReadFull(client, msg))
                    break;
                if (msg.Length >= 6)
                {
                    byte src = msg[0];
                    msg[0] = msg[1] != 0 ? msg[1] : (byte)1;
                    msg[1] = src != 0 ? src : (byte)1;
                    Console.WriteLine("message module " + BitConverter.ToUInt16(msg, 2) + " action " + BitConverter.ToUInt16(msg, 4) + ", " + msg.Length + " bytes");
                }
                byte[] frame = new byte[msg.Length + 2];
                lenBuf.CopyTo(frame, 0);
                msg.CopyTo(frame, 2);
                client.Send(frame);
            }
        }
        catch (SocketException e)
        {
            Console.WriteLine(e.Message);
        }
        Console.WriteLine("connection closed");
        client.Close();
    }

    static bool ReadFull(Socket socket, byte[] buf)
    {
        int offset = 0;
        while (offset < buf.Length)
        {
            int n = socket.Receive(buf, offset, buf.Length - offset, SocketFlags.None);
            if (n <= 0)
                return false;
            offset += n;
        }
        return true;
    }
}
