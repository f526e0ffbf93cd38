// Stand-in for the ZK PullSDK (plcommpro.dll): SearchDevice and ModifyIPAddress, the two calls pelveRo's searchZK
// makes, sent as UDP datagrams; and ZKController, a stand-in ZK access controller (InBio, C3, MA500) that answers
// them on 127.0.0.1 and keeps its network settings in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PullSDK
{
    public static class plcommpro
    {
        /// <summary>The port this stand-in sends to when the address names none ("host" or "host:port").</summary>
        public const int DefaultPort = 65535;

        /// <summary>
        /// Searches the controllers that answer at address; writes one line per controller
        /// ("MAC=..,IP=..,NetMask=..,GATEIPAddress=..,SN=..,Device=..", lines ended by "\r\n") into buffer.
        /// Returns the number of controllers, or a negative error.
        /// </summary>
        public static int SearchDevice(string commType, string address, byte[] buffer)
        {
            List<string> answers = Exchange(commType, address, "CallSecurityDevice");
            if (answers == null) return -1;
            byte[] text = Encoding.ASCII.GetBytes(string.Concat(answers.Select(a => a + "\r\n")) + "\0");
            if (text.Length > buffer.Length) return -2;
            Array.Copy(text, buffer, text.Length);
            return answers.Count;
        }

        /// <summary>Changes the IP of the controller named by MAC in buffer ("MAC=..,IPAddress=.."); 0 when it took it.</summary>
        public static int ModifyIPAddress(string commType, string address, string buffer)
        {
            List<string> answers = Exchange(commType, address, "ModifyIPAddress " + buffer);
            return answers == null ? -1 : answers.Contains("OK") ? 0 : -3;
        }

        static List<string> Exchange(string commType, string address, string request)
        {
            if (commType != "UDP" || string.IsNullOrWhiteSpace(address)) return null;
            string[] hostPort = address.Split(':');
            IPAddress ip;
            if (!IPAddress.TryParse(hostPort[0], out ip)) return null;
            return UdpExchange.Send(new IPEndPoint(ip, hostPort.Length > 1 ? int.Parse(hostPort[1]) : DefaultPort), request);
        }
    }

    /// <summary>A stand-in ZK access controller answering searches and IP changes on 127.0.0.1.</summary>
    public class ZKController : IDisposable
    {
        public ZKController(string mac, string ip, string serialNumber, string model, int port = 0)
        {
            MAC = mac; IP = ip; SerialNumber = serialNumber; Model = model;
            NetMask = "255.255.255.0"; Gateway = "0.0.0.0";
            Port = UdpExchange.Serve(port, Answer);
        }

        public int Port { get; }
        public string MAC { get; }
        public string SerialNumber { get; }
        public string Model { get; }
        public string IP { get; private set; }
        public string NetMask { get; private set; }
        public string Gateway { get; private set; }

        string Answer(string request)
        {
            if (request == "CallSecurityDevice")
                return $"MAC={MAC},IP={IP},NetMask={NetMask},GATEIPAddress={Gateway},SN={SerialNumber},Device={Model}";
            if (!request.StartsWith("ModifyIPAddress ")) return null;
            Dictionary<string, string> values = request.Substring(16).Split(',').Select(p => p.Split('='))
                .Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            if (!values.TryGetValue("MAC", out string mac) || !string.Equals(mac, MAC, StringComparison.OrdinalIgnoreCase)) return null;
            if (!values.TryGetValue("IPAddress", out string newIp) || !IPAddress.TryParse(newIp, out _)) return "ERROR";
            IP = newIp;
            if (values.TryGetValue("NetMask", out string mask)) NetMask = mask;
            if (values.TryGetValue("GATEIPAddress", out string gateway)) Gateway = gateway;
            return "OK";
        }

        public void Dispose() => UdpExchange.Stop(Port, Answer);
    }
}
