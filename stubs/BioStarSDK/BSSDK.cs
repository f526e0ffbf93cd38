// Stand-in for the Suprema BioStar 1 SDK (BS_SDK.dll): the calls pelveRo's searchSuprema makes (open a UDP
// handle, search the readers of the LAN, read and write a reader's network configuration), sent as UDP datagrams;
// and BioStarReader, a stand-in BioStar 1 reader that answers them on 127.0.0.1 with its configuration in memory.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BioStarSDK
{
    public struct BSIPConfig
    {
        public bool useDHCP;
        public string ipAddr;
        public string gateway;
        public string subnetMask;
        public int port;

        internal string Join() => string.Join(";", useDHCP, ipAddr, gateway, subnetMask, port);

        internal static BSIPConfig Split(string text)
        {
            string[] p = text.Split(';');
            return new BSIPConfig { useDHCP = bool.Parse(p[0]), ipAddr = p[1], gateway = p[2], subnetMask = p[3], port = int.Parse(p[4]) };
        }
    }

    public static class BSSDK
    {
        public const int BS_SUCCESS = 0;
        public const int BS_ERR_INVALID_PARAM = -1;
        public const int BS_ERR_NOT_FOUND = -2;
        public const int BS_ERR_NO_RESPONSE = -3;

        /// <summary>The port this stand-in sends to when the address names none ("host" or "host:port").</summary>
        public const int DefaultPort = 1470;

        static readonly Dictionary<int, IPEndPoint> handles = new Dictionary<int, IPEndPoint>();

        public static int BS_InitSDK() => BS_SUCCESS;

        /// <summary>Opens a UDP handle that searches and configures the readers at address.</summary>
        public static int BS_OpenInternalUDP(string address, ref int handle)
        {
            string[] hostPort = (address ?? "").Split(':');
            IPAddress ip;
            if (!IPAddress.TryParse(hostPort[0], out ip)) return BS_ERR_INVALID_PARAM;
            lock (handles)
            {
                handle = handles.Count + 1;
                handles[handle] = new IPEndPoint(ip, hostPort.Length > 1 ? int.Parse(hostPort[1]) : DefaultPort);
            }
            return BS_SUCCESS;
        }

        public static int BS_CloseSocket(int handle)
        {
            lock (handles) return handles.Remove(handle) ? BS_SUCCESS : BS_ERR_INVALID_PARAM;
        }

        /// <summary>Fills deviceIDs and deviceTypes with the readers that answer; numOfDevice is their number.</summary>
        public static int BS_SearchDeviceInLAN(int handle, ref int numOfDevice, uint[] deviceIDs, int[] deviceTypes)
        {
            List<string> answers;
            int result = Exchange(handle, "SEARCH", out answers);
            numOfDevice = 0;
            foreach (string answer in answers)
            {
                if (numOfDevice == deviceIDs.Length) break;
                string[] p = answer.Split(' ');
                deviceIDs[numOfDevice] = uint.Parse(p[0]);
                deviceTypes[numOfDevice++] = int.Parse(p[1]);
            }
            return result;
        }

        public static int BS_ReadNetworkConfigUDP(int handle, uint deviceID, ref BSIPConfig config)
        {
            List<string> answers;
            int result = Exchange(handle, "READ " + deviceID, out answers);
            if (result != BS_SUCCESS) return result;
            if (answers.Count == 0) return BS_ERR_NOT_FOUND;
            config = BSIPConfig.Split(answers[0]);
            return BS_SUCCESS;
        }

        public static int BS_WriteNetworkConfigUDP(int handle, uint deviceID, ref BSIPConfig config)
        {
            List<string> answers;
            int result = Exchange(handle, "WRITE " + deviceID + " " + config.Join(), out answers);
            return result != BS_SUCCESS ? result : answers.Contains("OK") ? BS_SUCCESS : BS_ERR_NOT_FOUND;
        }

        static int Exchange(int handle, string request, out List<string> answers)
        {
            answers = new List<string>();
            IPEndPoint to;
            lock (handles)
                if (!handles.TryGetValue(handle, out to)) return BS_ERR_INVALID_PARAM;
            answers = UdpExchange.Send(to, request);
            return BS_SUCCESS;
        }
    }

    /// <summary>A stand-in BioStar 1 reader answering on 127.0.0.1.</summary>
    public class BioStarReader : IDisposable
    {
        public BioStarReader(uint deviceID, int deviceType, BSIPConfig config, int port = 0)
        {
            DeviceID = deviceID; DeviceType = deviceType; Config = config;
            Port = UdpExchange.Serve(port, Answer);
        }

        public int Port { get; }
        public uint DeviceID { get; }
        public int DeviceType { get; }
        public BSIPConfig Config { get; private set; }

        string Answer(string text)
        {
            string[] request = text.Split(' ');
            string answer = null;
            if (request[0] == "SEARCH") answer = DeviceID + " " + DeviceType;
            else if (request.Length > 1 && request[1] == DeviceID.ToString())
            {
                if (request[0] == "READ") answer = Config.Join();
                else if (request[0] == "WRITE" && request.Length > 2)
                {
                    BSIPConfig config = BSIPConfig.Split(request[2]);
                    IPAddress ignored;
                    if (config.useDHCP || IPAddress.TryParse(config.ipAddr, out ignored)) { Config = config; answer = "OK"; }
                    else answer = "ERROR";
                }
            }
            return answer;
        }

        public void Dispose() => UdpExchange.Stop(Port, Answer);
    }
}
