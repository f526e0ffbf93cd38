// Part of the device SDK stand-ins (built into stubs/PullSDK, stubs/BioStarSDK and stubs/BioStar2SDK): the UDP
// exchange of an SDK call with the devices, and the loop of the stand-in devices answering on a port.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal static class UdpExchange
{
    /// <summary>Sends request to the address; the answers that come within a second, and 200 ms after each other.</summary>
    internal static List<string> Send(IPEndPoint to, string request)
    {
        var answers = new List<string>();
        using (var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
        {
            byte[] data = Encoding.UTF8.GetBytes(request);
            udp.Send(data, data.Length, to);
            udp.Client.ReceiveTimeout = 1000;
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    answers.Add(Encoding.UTF8.GetString(udp.Receive(ref from)));
                    udp.Client.ReceiveTimeout = 200;
                }
            }
            catch (SocketException) { }
        }
        return answers;
    }

    static readonly Dictionary<int, List<Func<string, string>>> devices = new Dictionary<int, List<Func<string, string>>>();
    static readonly Dictionary<int, UdpClient> sockets = new Dictionary<int, UdpClient>();

    /// <summary>
    /// A device answers each request that reaches 127.0.0.1:port with answer(request) (none when null); the devices
    /// of one port all answer, each with its own datagram. Port 0 takes a free port. Returns the port.
    /// </summary>
    internal static int Serve(int port, Func<string, string> answer)
    {
        lock (devices)
        {
            if (!devices.ContainsKey(port))
            {
                var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
                port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                var answers = devices[port] = new List<Func<string, string>>();
                sockets[port] = udp;
                new Thread(() => Loop(udp, answers)) { IsBackground = true }.Start();
            }
            devices[port].Add(answer);
            return port;
        }
    }

    /// <summary>The device stops answering; the port closes with its last device.</summary>
    internal static void Stop(int port, Func<string, string> answer)
    {
        lock (devices)
        {
            devices[port].Remove(answer);
            if (devices[port].Count > 0) return;
            sockets[port].Close();
            devices.Remove(port);
            sockets.Remove(port);
        }
    }

    static void Loop(UdpClient udp, List<Func<string, string>> answers)
    {
        try
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                string request = Encoding.UTF8.GetString(udp.Receive(ref from));
                Func<string, string>[] now;
                lock (devices) now = answers.ToArray();
                foreach (Func<string, string> answer in now)
                {
                    string reply = answer(request);
                    if (reply == null) continue;
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    udp.Send(data, data.Length, from);
                }
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }
}
