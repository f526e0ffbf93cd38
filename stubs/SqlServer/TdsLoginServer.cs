// Stand-in for Microsoft SQL Server, as far as 014's connection test (SqlConnection.Open) reaches it: a TCP server on
// 127.0.0.1 that speaks just enough TDS to log in. It answers PRELOGIN without encryption, accepts any LOGIN7 with a
// LOGINACK and a DONE, keeps the logins it accepted, and runs no query (any other message closes the connection).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public class TdsLoginServer : IDisposable
    {
        const byte PreLogin = 0x12, Login7 = 0x10, TabularResult = 0x04;
        const byte EncryptNotSupported = 0x02;

        readonly TcpListener listener;
        readonly List<string> logins = new List<string>();
        int spid = 50;

        TdsLoginServer(string ip, int port)
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The user names of the logins accepted so far.</summary>
        public string[] Logins { get { lock (logins) return logins.ToArray(); } }

        /// <summary>Listens on ip:port (port 0: a free one, see Port).</summary>
        public static TdsLoginServer Start(string ip, int port)
        {
            var server = new TdsLoginServer(ip, port);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true }.Start();
            return server;
        }

        public void Dispose() => listener.Stop();

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }   // stopped
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    ushort session = (ushort)Interlocked.Increment(ref spid);
                    while (ReadMessage(stream, out byte type, out byte[] payload))
                    {
                        if (type == PreLogin)
                            Send(stream, session, PreLoginAnswer());
                        else if (type == Login7)
                            Send(stream, session, LoginAnswer(payload));
                        else
                            return;
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>Reads the packets of one message (up to the end-of-message status bit).</summary>
        static bool ReadMessage(Stream stream, out byte type, out byte[] payload)
        {
            var data = new MemoryStream();
            type = 0;
            payload = null;
            byte status;
            do
            {
                byte[] header = ReadExactly(stream, 8);
                if (header == null) return false;
                type = header[0];
                status = header[1];
                int length = header[2] << 8 | header[3];
                byte[] body = ReadExactly(stream, length - 8);
                if (body == null) return false;
                data.Write(body, 0, body.Length);
            } while ((status & 0x01) == 0);
            payload = data.ToArray();
            return true;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) <= 0) return null;
            return buffer;
        }

        static void Send(Stream stream, ushort session, byte[] payload)
        {
            int length = payload.Length + 8;
            var packet = new byte[length];
            packet[0] = TabularResult;
            packet[1] = 0x01;   // end of message
            packet[2] = (byte)(length >> 8);
            packet[3] = (byte)length;
            packet[4] = (byte)(session >> 8);
            packet[5] = (byte)session;
            packet[6] = 1;
            Buffer.BlockCopy(payload, 0, packet, 8, payload.Length);
            stream.Write(packet, 0, length);
        }

        /// <summary>Options VERSION, ENCRYPTION (not supported), INSTOPT (default instance), MARS (off).</summary>
        static byte[] PreLoginAnswer()
        {
            byte[][] values = { new byte[] { 11, 0, 0, 0, 0, 0 }, new[] { EncryptNotSupported }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            var answer = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; offset += values[i++].Length)
                answer.Write(new[] { tokens[i], (byte)(offset >> 8), (byte)offset, (byte)(values[i].Length >> 8), (byte)values[i].Length }, 0, 5);
            answer.WriteByte(0xFF);
            foreach (byte[] value in values) answer.Write(value, 0, value.Length);
            return answer.ToArray();
        }

        /// <summary>Accepts the login: LOGINACK with the TDS version the client asked for, then DONE.</summary>
        byte[] LoginAnswer(byte[] login)
        {
            uint tdsVersion = BitConverter.ToUInt32(login, 4);
            int userOffset = BitConverter.ToUInt16(login, 40), userLength = BitConverter.ToUInt16(login, 42);
            lock (logins) logins.Add(Encoding.Unicode.GetString(login, userOffset, userLength * 2));

            byte[] name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            var ack = new MemoryStream();
            ack.WriteByte(0x01);   // interface: T-SQL
            ack.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion }, 0, 4);
            ack.WriteByte((byte)(name.Length / 2));
            ack.Write(name, 0, name.Length);
            ack.Write(new byte[] { 11, 0, 0, 0 }, 0, 4);   // server version 11.0.0.0

            var answer = new MemoryStream();
            answer.WriteByte(0xAD);   // LOGINACK
            answer.Write(BitConverter.GetBytes((ushort)ack.Length), 0, 2);
            ack.WriteTo(answer);
            answer.WriteByte(0xFD);   // DONE: final, no row count
            answer.Write(new byte[12], 0, 12);
            return answer.ToArray();
        }
    }
}
