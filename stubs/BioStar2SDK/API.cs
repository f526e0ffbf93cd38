// Stand-in for the Suprema BioStar 2 SDK (BS_SDK_V2.dll): the calls pelveRo's searchSuprema2 makes (a context,
// a device search from a host address, the IP configuration of a device read and written over UDP), sent as UDP
// datagrams; and BioStar2Device, a stand-in BioStar 2 device that answers them on 127.0.0.1 with its IP
// configuration in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BioStar2SDK
{
    public enum BS2ConnectionMode : byte { SERVER_TO_DEVICE = 0, DEVICE_TO_SERVER = 1 }

    public struct BS2IpConfig
    {
        public BS2ConnectionMode connectionMode;
        public bool useDHCP;
        public string ipAddress;
        public string gateway;
        public string subnetMask;
        public ushort port;

        internal string Join() => string.Join(";", (byte)connectionMode, useDHCP, ipAddress, gateway, subnetMask, port);

        internal static BS2IpConfig Split(string text)
        {
            string[] p = text.Split(';');
            return new BS2IpConfig { connectionMode = (BS2ConnectionMode)byte.Parse(p[0]), useDHCP = bool.Parse(p[1]), ipAddress = p[2],
                gateway = p[3], subnetMask = p[4], port = ushort.Parse(p[5]) };
        }
    }

    public class BS2Context
    {
        internal bool Initialized;
        internal IPEndPoint SearchAddress;
        internal uint[] Devices = new uint[0];
    }

    public static class API
    {
        public const int BS_SDK_SUCCESS = 1;
        public const int BS_SDK_ERROR_NOT_INITIALIZED = -100;
        public const int BS_SDK_ERROR_INVALID_PARAM = -200;
        public const int BS_SDK_ERROR_TIMEOUT = -300;

        /// <summary>The port this stand-in sends to when the address names none ("host" or "host:port").</summary>
        public const int DefaultPort = 51210;

        public static BS2Context BS2_AllocateContext() => new BS2Context();

        public static int BS2_Initialize(BS2Context context)
        {
            context.Initialized = true;
            return BS_SDK_SUCCESS;
        }

        public static void BS2_ReleaseContext(BS2Context context) => context.Initialized = false;

        /// <summary>Searches the devices that answer at hostAddress; BS2_GetDevices then lists them.</summary>
        public static int BS2_SearchDevicesEx(BS2Context context, string hostAddress)
        {
            if (!context.Initialized) return BS_SDK_ERROR_NOT_INITIALIZED;
            string[] hostPort = (hostAddress ?? "").Split(':');
            IPAddress ip;
            if (!IPAddress.TryParse(hostPort[0], out ip)) return BS_SDK_ERROR_INVALID_PARAM;
            context.SearchAddress = new IPEndPoint(ip, hostPort.Length > 1 ? int.Parse(hostPort[1]) : DefaultPort);
            context.Devices = Exchange(context, "SEARCH").Select(uint.Parse).ToArray();
            return BS_SDK_SUCCESS;
        }

        public static int BS2_GetDevices(BS2Context context, out uint[] deviceList, out uint numDevice)
        {
            deviceList = context.Devices;
            numDevice = (uint)deviceList.Length;
            return context.Initialized ? BS_SDK_SUCCESS : BS_SDK_ERROR_NOT_INITIALIZED;
        }

        public static int BS2_GetIPConfigViaUDP(BS2Context context, uint deviceId, out BS2IpConfig config)
        {
            config = new BS2IpConfig();
            if (context.SearchAddress == null) return BS_SDK_ERROR_NOT_INITIALIZED;
            List<string> answers = Exchange(context, "GETIP " + deviceId);
            if (answers.Count == 0) return BS_SDK_ERROR_TIMEOUT;
            config = BS2IpConfig.Split(answers[0]);
            return BS_SDK_SUCCESS;
        }

        public static int BS2_SetIPConfigViaUDP(BS2Context context, uint deviceId, ref BS2IpConfig config)
        {
            if (context.SearchAddress == null) return BS_SDK_ERROR_NOT_INITIALIZED;
            List<string> answers = Exchange(context, "SETIP " + deviceId + " " + config.Join());
            return answers.Count == 0 ? BS_SDK_ERROR_TIMEOUT : answers[0] == "OK" ? BS_SDK_SUCCESS : BS_SDK_ERROR_INVALID_PARAM;
        }

        static List<string> Exchange(BS2Context context, string request)
        {
            return UdpExchange.Send(context.SearchAddress, request);
        }
    }

    /// <summary>A stand-in BioStar 2 device answering on 127.0.0.1.</summary>
    public class BioStar2Device : IDisposable
    {
        public BioStar2Device(uint deviceId, BS2IpConfig config, int port = 0)
        {
            DeviceId = deviceId; Config = config;
            Port = UdpExchange.Serve(port, Answer);
        }

        public int Port { get; }
        public uint DeviceId { get; }
        public BS2IpConfig Config { get; private set; }

        string Answer(string text)
        {
            string[] request = text.Split(' ');
            string answer = null;
            if (request[0] == "SEARCH") answer = DeviceId.ToString();
            else if (request.Length > 1 && request[1] == DeviceId.ToString())
            {
                if (request[0] == "GETIP") answer = Config.Join();
                else if (request[0] == "SETIP" && request.Length > 2)
                {
                    BS2IpConfig config = BS2IpConfig.Split(request[2]);
                    IPAddress ignored;
                    if (config.useDHCP || IPAddress.TryParse(config.ipAddress, out ignored)) { Config = config; answer = "OK"; }
                    else answer = "ERROR";
                }
            }
            return answer;
        }

        public void Dispose() => UdpExchange.Stop(Port, Answer);
    }
}
