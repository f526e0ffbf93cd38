using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NetworkServerComunication;
using Xunit;

public class TcpServerTests
{
    [Fact]
    public void LoopbackClientGetsAnAnswerToEachMessage()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Null); // the server traces every step to the console it finds when made
        var server = new TCPServer { Port = port };
        Console.SetOut(console);
        server.OnDataReceived += (sender, data, client) => server.Send(client, "got " + Encoding.UTF8.GetString(data));
        server.Listen();
        try
        {
            using (TcpClient client = Connect(port))
            {
                NetworkStream stream = client.GetStream();
                Assert.Equal("got hello", Exchange(stream, "hello"));
                Assert.Equal("got again", Exchange(stream, "again"));
                // two messages in one read: each is answered on its own
                byte[] both = Frame("one").Concat(Frame("two")).ToArray();
                stream.Write(both, 0, both.Length);
                Assert.Equal("got one", Answer(stream));
                Assert.Equal("got two", Answer(stream));
            }
        }
        finally
        {
            server.CanListen = false;
            server.Stop();
        }
    }

    static TcpClient Connect(int port)
    {
        for (int i = 0; ; i++)
        {
            try { return new TcpClient("127.0.0.1", port); }
            catch (SocketException) when (i < 50) { Thread.Sleep(100); }
        }
    }

    static byte[] Frame(string message)
    {
        byte[] payload = Encoding.UTF8.GetBytes(message);
        byte[] frame = new byte[4 + payload.Length];
        BitConverter.GetBytes(payload.Length).CopyTo(frame, 0);
        payload.CopyTo(frame, 4);
        return frame;
    }

    static string Exchange(NetworkStream stream, string message)
    {
        byte[] frame = Frame(message);
        stream.Write(frame, 0, frame.Length);
        return Answer(stream);
    }

    static string Answer(NetworkStream stream)
    {
        byte[] answer = new byte[BitConverter.ToInt32(Read(stream, 4), 0)];
        return Encoding.UTF8.GetString(Read(stream, answer.Length));
    }

    static byte[] Read(NetworkStream stream, int count)
    {
        byte[] buffer = new byte[count];
        stream.ReadTimeout = 5000;
        for (int n = 0, r; n < count; n += r)
            if ((r = stream.Read(buffer, n, count - n)) == 0) throw new EndOfStreamException();
        return buffer;
    }
}
