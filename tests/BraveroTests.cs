using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Bravero;
using Xunit;

// 015: every peer (node, module, terminal) is started by the test on 127.0.0.1.
public class BraveroTests : IDisposable
{
    // KSP, SLK and DataFIFO tick a 100 ms timer that nothing in 015 stops: one left running ticks into the test
    // domain while the runner unloads it, and Mono aborts the whole run. Each test stops the timers it started.
    readonly List<object> ticking = new List<object>();

    T Ticking<T>(T owner)
    {
        ticking.Add(owner);
        return owner;
    }

    public void Dispose()
    {
        foreach (object owner in ticking)
            ((System.Timers.Timer)owner.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .First(f => f.FieldType == typeof(System.Timers.Timer)).GetValue(owner)).Dispose();
    }

    static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

    static int Port(UdpClient peer) => ((IPEndPoint)peer.Client.LocalEndPoint).Port;

    static UdpClient Peer(int port = 0)
    {
        var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        peer.Client.ReceiveTimeout = 5000;
        return peer;
    }

    // KSP's TCP check sum: the ASCII codes of the hex text, modulo 256.
    static string Crc(string trama) => (trama.Sum(c => c) % 256).ToString("X2");

    static string ReadFrame(NetworkStream stream)
    {
        var frame = new StringBuilder();
        int b;
        while ((b = stream.ReadByte()) >= 0 && (frame.Append((char)b)).Length > 0 && b != 3) { }
        return frame.ToString();
    }

    static void Write(NetworkStream stream, string text) => stream.Write(Latin1.GetBytes(text), 0, text.Length);

    [Fact]
    public void UdpClientSendsAndReceivesABinaryFrame()
    {
        using (UdpClient peer = Peer())
        {
            var got = new BlockingCollection<string>();
            var udp = new UDPClient();
            udp.DataReceived += got.Add;
            Assert.Equal(0, udp.Connect("127.0.0.1", Port(peer), 0));
            try
            {
                byte[] frame = { 0x01, 0x02, 0xF8, 0x80, 0xFF, 0x00 };
                Assert.Equal(0, udp.SendData(Latin1.GetString(frame)));
                IPEndPoint host = null;
                Assert.Equal(frame, peer.Receive(ref host));
                peer.Send(frame, frame.Length, host);
                Assert.True(got.TryTake(out string echo, 5000));
                Assert.Equal(frame, Latin1.GetBytes(echo));
            }
            finally
            {
                udp.Disconnect();
            }
        }
    }

    [Fact]
    public void TcpClientSendsAndReceivesAFrame()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var got = new BlockingCollection<string>();
        var tcp = new TCPClient();
        tcp.DataReceived += got.Add;
        try
        {
            Assert.Equal(0, tcp.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 0));
            using (TcpClient terminal = listener.AcceptTcpClient())
            {
                NetworkStream stream = terminal.GetStream();
                stream.ReadTimeout = 5000;
                Assert.Equal(0, tcp.SendData("\u00020102F80371484900\u0003"));
                Assert.Equal("\u00020102F80371484900\u0003", ReadFrame(stream));
                Write(stream, "\u00020102F003710300C7\u0003");
                string reply = "";
                while (reply.Length < 20 && got.TryTake(out string part, 5000)) reply += part;
                Assert.Equal("\u00020102F003710300C7\u0003", reply);
            }
        }
        finally
        {
            tcp.Disconnect();
            listener.Stop();
        }
    }

    [Fact]
    public void KspDeliversAFrameToAUdpNodeOnItsOwnPortAndTakesItsAck()
    {
        using (UdpClient node = Peer())
        {
            var ksp = Ticking(new KSP());
            Assert.Equal(0, ksp.OpenPortUDP("127.0.0.1", 0)); // remote port stays 6000: the node listens elsewhere
            try
            {
                Assert.Equal(0, ksp.SetUpNode(1, 2, "127.0.0.1", Port(node)));
                Assert.Equal(0, ksp.SendTrama(1, 2, "HELLO"));
                IPEndPoint host = null;
                byte[] frame = node.Receive(ref host);
                Assert.Equal(new byte[] { 0x01, 0x02, 0xF8, 0x06 }, frame.Take(4));
                Assert.Equal("HELLO", Latin1.GetString(frame, 5, frame.Length - 5));
                Assert.Equal(10, ksp.SendTrama(1, 2, "NEXT")); // one frame in flight per node
                byte[] ack = { 0x01, 0x02, 0xF0, 0x03, frame[4], 0x03, 0x00 };
                node.Send(ack, ack.Length, host);
                Assert.True(SpinWait.SpinUntil(() => ksp.SendTrama(1, 2, "NEXT") == 0, 2000)); // well before the 4 s retry
            }
            finally
            {
                ksp.ClosePort();
            }
        }
    }

    [Fact]
    public void KspRetriesThenRaisesNodeTimeOutWhenTheNodeStaysSilent()
    {
        using (UdpClient node = Peer())
        {
            var ksp = Ticking(new KSP());
            var timedOut = new BlockingCollection<string>();
            ksp.NodeTimeOut += (app, id) => timedOut.Add(app + "/" + id);
            ksp.SetConfigOCX("KSP_RETRY_TOUT", 2);
            ksp.SetConfigOCX("KSP_RETRY_NUM", 2);
            Assert.Equal(0, ksp.OpenPortUDP("127.0.0.1", 0));
            try
            {
                Assert.Equal(0, ksp.SetUpNode(1, 3, "127.0.0.1", Port(node)));
                Assert.Equal(0, ksp.SendTrama(1, 3, "PING"));
                Assert.True(timedOut.TryTake(out string silent, 5000));
                Assert.Equal("1/3", silent);
                IPEndPoint host = null;
                Assert.Equal(node.Receive(ref host), node.Receive(ref host)); // the frame and its one retry
            }
            finally
            {
                ksp.ClosePort();
            }
        }
    }

    [Fact]
    public void KspDeliversAFrameToANodeOnItsTcpServerAndTakesItsAck()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        var ksp = Ticking(new KSP());
        var connected = new BlockingCollection<string>();
        ksp.NodeConnected += (app, id, c1, c2) => connected.Add(app + "/" + id + " " + c1 + "," + c2);
        Assert.Equal(255, ksp.OpenServerTCP(port)); // the port is taken
        free.Stop();
        Assert.Equal(0, ksp.OpenServerTCP(port));
        try
        {
            using (var node = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = node.GetStream();
                stream.ReadTimeout = 5000;
                Write(stream, "\u0002" + "010282020A0B" + Crc("010282020A0B") + "\u0003");
                Assert.True(connected.TryTake(out string hello, 5000));
                Assert.Equal("1/2 10,11", hello);
                Assert.Equal(0, ksp.SendTrama(1, 2, "HI"));
                string frame = ReadFrame(stream);
                Assert.Equal(18, frame.Length);
                Assert.StartsWith("\u00020102F803", frame);
                Assert.Equal("4849" + Crc(frame.Substring(1, 14)) + "\u0003", frame.Substring(11));
                string ack = "0102F003" + frame.Substring(9, 2) + "0300";
                Write(stream, "\u0002" + ack + Crc(ack) + "\u0003");
                Assert.Equal(6, stream.ReadByte()); // the server answers every F0 with ACK
                Assert.True(SpinWait.SpinUntil(() => ksp.SendTrama(1, 2, "NEXT") == 0, 2000));
            }
        }
        finally
        {
            ksp.CloseServerTCP();
        }
    }

    // An SLK network module on UDP port 2000: answers a search with its identity, keeps what 51xx writes and
    // gives it back on 52xx.
    static void Module(UdpClient module, byte[] mac)
    {
        var blocks = new Dictionary<string, byte[]>();
        try
        {
            while (true)
            {
                IPEndPoint host = null;
                byte[] rx = module.Receive(ref host);
                var tx = new byte[100];
                if (rx.Length != 100) continue;
                if (rx[0] == 0x01)
                {
                    tx[0] = 0x02;
                    Latin1.GetBytes("SLK-100").CopyTo(tx, 1);
                    Latin1.GetBytes("0100001").CopyTo(tx, 19);
                    new byte[] { 192, 168, 1, 50 }.CopyTo(tx, 86);
                    mac.CopyTo(tx, 90);
                    new byte[] { 0x13, 0x88, 0x07, 0xD0 }.CopyTo(tx, 96);
                }
                else if (rx[0] == 0x03 && rx.Skip(90).Take(6).SequenceEqual(mac))
                {
                    string code = Latin1.GetString(rx, 66, 4);
                    if (code[1] == '1') blocks[code.Substring(2)] = rx.Skip(70).Take(16).ToArray();
                    tx[0] = 0x04;
                    Array.Copy(rx, 66, tx, 66, 4);
                    if (blocks.TryGetValue(code.Substring(2), out byte[] data)) data.CopyTo(tx, 70);
                }
                else continue;
                module.Send(tx, tx.Length, host);
            }
        }
        catch (Exception) { } // closed by the test
    }

    [Fact]
    public void SlkFindsAModuleAndConfiguresIt()
    {
        byte[] mac = { 0x00, 0x11, 0x22, 0x33, 0x44, 0xAB };
        using (UdpClient module = new UdpClient(new IPEndPoint(IPAddress.Loopback, 2000)))
        {
            new Thread(() => Module(module, mac)) { IsBackground = true }.Start();
            var slk = Ticking(new SLK());
            var found = new BlockingCollection<string>();
            var configured = new BlockingCollection<string>();
            slk.AnsSearch += (model, ver, can, des, fab, ip, hw, local, remote) => found.Add(string.Join("|", model, ver, ip, hw, local, remote));
            slk.AnsConfigure += configured.Add;
            Assert.Equal(0, slk.OpenPort("127.0.0.1", 0));
            try
            {
                Assert.Equal(0, slk.Search());
                Assert.True(found.TryTake(out string info, 5000));
                Assert.Equal("SLK-100|0100|192.168.1.50|0011223344AB|5000|2000", info);
                const string block = "00112233445566778899AABBCCDDEEFF";
                Assert.Equal(0, slk.Configure("0011223344AB", "5101" + block));
                Assert.True(configured.TryTake(out string written, 5000));
                Assert.Equal("5101" + block, written);
                Assert.Equal(0, slk.Configure("0011223344AB", "5201"));
                Assert.True(configured.TryTake(out string read, 5000));
                Assert.Equal("5201" + block, read);
            }
            finally
            {
                slk.ClosePort();
            }
        }
    }

    [Fact]
    public void SlkSearchThatNobodyAnswersTimesOutAndFreesTheNextSearch()
    {
        using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 2000)))
        {
            var slk = Ticking(new SLK());
            var timedOut = new ManualResetEventSlim();
            slk.NodeTimeOut += timedOut.Set;
            Assert.Equal(0, slk.OpenPort("127.0.0.1", 0));
            try
            {
                Assert.Equal(0, slk.Search());
                Assert.Equal(10, slk.Search());
                Assert.True(timedOut.Wait(10000));
                Assert.Equal(0, slk.Search());
            }
            finally
            {
                slk.ClosePort();
            }
        }
    }

    [Fact]
    public void FpBuildsAnFdaCommandAndParsesAGenericReplyWithData()
    {
        string frame = "";
        Assert.True(FP.FPTX1_BuildStream("05", "", ref frame));
        Assert.Equal(new byte[] { 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5 }, Latin1.GetBytes(frame));
        // the generic command's length counts data bytes: AA BB is 2
        Assert.True(FP.FPTX1_BuildStream("FF", "00991234" + "0000" + "AABB", ref frame));
        Assert.Equal(new byte[] { 0, 0x99, 0x34, 0x12, 0, 0, 2, 0, 0, 0, 0 }, Latin1.GetBytes(frame).Take(11).ToArray());
        // command 99 (none the codec names), param1 1234, two data bytes, check sum E1
        byte[] reply = { 0x00, 0x99, 0x34, 0x12, 0x00, 0x00, 0x02, 0x00, 0x00, 0x00, 0x00, 0xE1, 0xAB, 0xCD };
        string ins = "", data = "";
        Assert.True(FP.FPRX_FDAStreamLL2InsDataHL(Latin1.GetString(reply), ref ins, ref data));
        Assert.Equal("FF", ins);
        Assert.Equal("00;009912340000ABCD", data);
        // FIM set master: after the parameter word 00000001 come the ten data bytes that the length counts
        Assert.True(FP.FPTX1_BuildStream("FIM24", "00000001" + "0102030405060708090A", ref frame));
        byte[] fim = Latin1.GetBytes(frame);
        Assert.Equal(new byte[] { 0, 0, 0, 10 }, fim.Skip(13).Take(4).ToArray());
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, fim.Skip(25).Take(10).ToArray());
    }

    [Fact]
    public void DataFifoRetriesTheHeadThenDropsItAndSendsTheNext()
    {
        var fifo = Ticking(new DataFIFO(4, 8) { m_iParRetryTOut = 1 });
        var sent = new BlockingCollection<string>();
        var timedOut = new BlockingCollection<int>();
        fifo.EnviaTrama += (node, data, etb) => sent.Add(node + ":" + data);
        fifo.NodeTimeOut += timedOut.Add;
        Assert.Equal(1, fifo.FIFO_IN(2, 7, true, "A", ""));
        Assert.Equal(2, fifo.FIFO_IN(2, 7, true, "B", ""));
        Assert.True(timedOut.TryTake(out int node, 5000));
        Assert.Equal(2, node);
        var first = new List<string>();
        while (first.Count < 4 && sent.TryTake(out string s, 2000)) first.Add(s);
        Assert.Equal(new[] { "2:A", "2:A", "2:A", "2:B" }, first);
    }
}
