// Part of the device SDK stand-ins (built into stubs/PullSDK, stubs/BioStarSDK and stubs/BioStar2SDK): the UDP
// exchange of an SDK call with the devices, and the loop of a stand-in device answering on its socket.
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

    /// <summary>Answers each request that reaches udp with answer(request) (none when null), until udp is closed.</summary>
    internal static void Serve(UdpClient udp, Func<string, string> answer)
    {
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    string reply = answer(Encoding.UTF8.GetString(udp.Receive(ref from)));
                    if (reply == null) continue;
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    udp.Send(data, data.Length, from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
    }
}
