/*
 * Accepts raw HTTP requests from push devices on a TCP port and answers them. One background
 * thread accepts sockets and hands each to the thread pool. That thread reads the request bytes,
 * then routes the request under a single lock. The lock exists because every handler shares the
 * per-serial-number dictionaries and settings held in the fields. Routing first makes sure the
 * serial number belongs to a registered device, then picks a handler by the end of the URL path.
 * Start must be called before devices can connect, and Stop ends the accept loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AccessLogic;
using DataLayer;
using static AccessUtils.AccessUtils;

namespace PushServer
{
    /// <summary>
    /// Core of the push server: settings, listener, request reader and router to the handlers of the other parts.
    /// </summary>
    public partial class PushServer
    {
        #region Fields and settings
        /// <summary>
        /// Route runs wholly inside this lock, so the dictionaries and lists below are read and
        /// written by one request at a time.
        /// </summary>
        private readonly object syncRoot = new object();
        private readonly AccessTrack acTrack;
        private readonly string connectionString;
        private TcpListener listener;
        private Thread listenerThread;

        /// <summary>
        /// Keyed by device serial number; LoadDevice fills these two together and only for devices
        /// found in the database, so a key here means the device is known.
        /// </summary>
        private Dictionary<string, DataLayerAccess> dictionaryDeviceDatabase = new Dictionary<string, DataLayerAccess>();
        private Dictionary<string, DataTable> dictionaryDeviceInformation = new Dictionary<string, DataTable>();
        /// <summary>
        /// Push protocol version per device; IsPushVersion3 falls back to it when a request carries
        /// no pushver= value.
        /// </summary>
        private Dictionary<string, string> dictionaryDeviceVersion = new Dictionary<string, string>();
        private Dictionary<string, string> dictionaryDeviceMultiBioData = new Dictionary<string, string>();
        private Dictionary<string, string> dictionaryDeviceMultiBioPhoto = new Dictionary<string, string>();
        private Dictionary<string, List<string>> dictionaryPendingCommands = new Dictionary<string, List<string>>();
        private Dictionary<string, DateTime> dictionarySyncDate = new Dictionary<string, DateTime>();
        private Dictionary<string, DateTime> dictionaryDeviceDeleteLogs = new Dictionary<string, DateTime>();
        private List<string> _commandSendToDevice = new List<string>();
        private int _commandCount = 0;

        private int timeSleep;
        private string timezone;
        private List<string> listSerialNumbers;
        private List<string> devicesToReconfigure;
        private List<string> serialNumberDevice;
        private string ipToSet;
        private string portToSet;
        private string rebootTime;
        private bool UseCloud;
        private bool SendCardInHexa;
        private bool InvertCardInHexa;
        private Hashtable devicesDemo = new Hashtable();
        private Hashtable devicesClientId = new Hashtable();
        private Hashtable devicesUsersLimit = new Hashtable();

        // fleet.track integration (used only for devices with fleetActive)
        private HttpClient client;
        private Login LoginCloudFleet;
        private string URL_CloudFleet = "";
        private string cloudFleetToken = "";

        /// <summary>
        /// Users that may be created from the devices: the licence's number (the AccessTrack's licence state), none
        /// without a licence in force.
        /// </summary>
        private int NumberUsers => acTrack.NeedToRegister() ? 0 : acTrack.NumberUsers;
        /// <summary>
        /// Same rule as NumberUsers for the cloud limit: zero while the licence still needs
        /// registering.
        /// </summary>
        private int NumberUsersCloud => acTrack.NeedToRegister() ? 0 : acTrack.NumberUsersCloud;

        public int Port { get; private set; }

        public event PushEventHandler OnPushEvent;
        #endregion

        /// <summary>
        /// Creates the server on a port; devices' data go to the database of the connection string.
        /// The licence limits (users that may be created from devices) come from acTrack.
        /// </summary>
        public PushServer(int port, string connectionString, AccessTrack acTrack)
        {
            Port = port;
            this.connectionString = connectionString;
            this.acTrack = acTrack;

            var settings = ConfigurationManager.AppSettings;
            timeSleep = Convert.ToInt32(settings["timeSleep"] ?? "0");
            // Without a "timezone" setting, the local standard offset is formatted unsigned and
            // then given a sign, e.g. an offset of -5 hours gives "05:00" and then "-05:00".
            timezone = settings["timezone"] ?? TimeZoneInfo.Local.BaseUtcOffset.ToString("hh\\:mm").Insert(0, TimeZoneInfo.Local.BaseUtcOffset < TimeSpan.Zero ? "-" : "+");
            listSerialNumbers = SettingList(settings["serialNumbersToIgnore"]);
            devicesToReconfigure = SettingList(settings["devicesToReconfigure"]);
            serialNumberDevice = SettingList(settings["serialNumberDevice"]);
            ipToSet = settings["ipToSet"] ?? "";
            portToSet = settings["portToSet"] ?? "";
            rebootTime = settings["rebootTime"] ?? "";
            UseCloud = Convert.ToBoolean(settings["useCloud"] ?? "false");
            SendCardInHexa = Convert.ToBoolean(settings["sendCardInHexa"] ?? "false");
            InvertCardInHexa = Convert.ToBoolean(settings["invertCardInHexa"] ?? "false");
        }

        private static List<string> SettingList(string value)
        {
            // Accepts ';' or ',' as separators, drops empty items and trims each, e.g. "A1,
            // B2;;C3" gives A1, B2 and C3; a missing setting gives an empty list.
            return (value ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
        }

        #region Start / Stop
        public void Start()
        {
            // Working is set before the thread starts so the Listen loop does not exit at once.
            Working = true;
            listener = new TcpListener(IPAddress.Any, Port);
            listener.Start();
            // Reads the bound port back so that a configured port of 0 reports the port the system
            // actually assigned.
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // A background thread does not keep the process alive on its own; Program keeps it
            // running by waiting for Ctrl+C.
            listenerThread = new Thread(Listen) { IsBackground = true, Name = "PushServer" };
            listenerThread.Start();
            Log.Debug("Push server listening on port " + Port);
        }

        public void Stop()
        {
            // Clearing Working first means that when listener.Stop makes AcceptSocket throw,
            // Listen sees the flag on its next check and leaves the loop; Join then waits at most
            // two seconds.
            Working = false;
            listener?.Stop();
            listenerThread?.Join(2000);
            Log.Debug("Push server stopped");
        }

        private void Listen()
        {
            while (Working)
            {
                Socket remoteSocket;
                try
                {
                    remoteSocket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    // Any accept failure is swallowed and the loop re-checks Working, so while the
                    // flag is true the server keeps accepting after an error.
                    continue; // listener stopped
                }
                // Each connection is handled on the thread pool, so a slow device does not hold up
                // accepting the next one; the work is still serialized later by syncRoot.
                ThreadPool.QueueUserWorkItem(_ => HandleConnection(remoteSocket));
            }
        }
        #endregion

        #region Request reader and router
        private void HandleConnection(Socket remoteSocket)
        {
            try
            {
                // With a 10-second receive timeout, a device that stops sending makes Receive
                // throw; the catch below logs it and the finally closes the socket.
                remoteSocket.ReceiveTimeout = 10000;
                WaitForPostData();
                string strReceive = ReadRequest(remoteSocket);
                if (strReceive.Length > 0)
                {
                    lock (syncRoot)
                    {
                        // Reading happens outside the lock and only routing happens inside, so
                        // slow uploads from one device do not block the others.
                        Route(strReceive, ref remoteSocket);
                    }
                }
            }
            catch (Exception ex)
            {
                LogPush.Error("HandleConnection: " + ex.Message, ex);
            }
            finally
            {
                // The socket is closed on every path, including when a handler has already closed
                // it or threw.
                remoteSocket.Close();
            }
        }

        /// <summary>Reads the request line, the headers and as many body bytes as Content-Length says.</summary>
        private static string ReadRequest(Socket socket)
        {
            var data = new List<byte>();
            var buffer = new byte[8192];
            int headerEnd = -1, contentLength = 0;
            while (true)
            {
                int n = socket.Receive(buffer);
                if (n <= 0)
                    break;
                data.AddRange(buffer.Take(n));
                if (headerEnd < 0)
                {
                    // ASCII decoding maps each byte to one char, so the index of the blank line is
                    // also a byte offset into data.
                    string head = Encoding.ASCII.GetString(data.ToArray());
                    headerEnd = head.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    if (headerEnd >= 0)
                    {
                        headerEnd += 4;
                        var match = System.Text.RegularExpressions.Regex.Match(head.Substring(0, headerEnd), @"Content-Length:\s*(\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        contentLength = match.Success ? Convert.ToInt32(match.Groups[1].Value) : 0;
                    }
                }
                // Stops once headers plus body are in, e.g. a 120-byte header (blank line
                // included) with Content-Length 30 ends when 150 bytes have arrived; the loop also
                // stops if the peer closes.
                if (headerEnd >= 0 && data.Count >= headerEnd + contentLength)
                    break;
            }
            return Encoding.UTF8.GetString(data.ToArray());
        }

        private void Route(string strReceive, ref Socket remoteSocket)
        {
            DateTime dateNow = DateTime.Now;
            string requestLine = strReceive.Split('\n')[0].TrimEnd('\r');
            string[] parts = requestLine.Split(' ');
            string sHttpVersion = parts.Length > 2 ? parts[2] : "HTTP/1.1";
            string sMimeType1 = "text/plain";
            // The path is lowercased and stripped of its query, so /iclock/cdata?SN=... and
            // /ICLOCK/CDATA match the same branch below.
            string path = parts.Length > 1 ? parts[1].Split('?')[0].ToLower() : "";

            string serialNumber = "";
            int snIndex = requestLine.IndexOfEx("SN=", 0, StringComparison.OrdinalIgnoreCase);
            // Requiring an index above 0 skips a match at the very start; the request line begins
            // with the method, so SN= cannot be there anyway.
            if (snIndex > 0)
            {
                getnumberWithChars(requestLine.Substring(snIndex + 3), ref serialNumber);
            }
            LogPush.Debug("received from " + serialNumber + ": " + requestLine);

            // An unknown device, an empty serial number or one listed in serialNumbersToIgnore all
            // go to the ignore handler and reach no other handler.
            if (!LoadDevice(serialNumber) || listSerialNumbers.Contains(serialNumber))
            {
                ProccessDevicesToIgnore(strReceive, serialNumber, sHttpVersion, sMimeType1, ref remoteSocket);
                return;
            }

            bool pushVersionEqualOrGreaterTo3 = IsPushVersion3(requestLine, serialNumber, path);
            if (path.EndsWith("/cdata"))
            {
                cdataProcess(sHttpVersion, sMimeType1, strReceive, ref remoteSocket, serialNumber, pushVersionEqualOrGreaterTo3, dateNow, timezone);
            }
            else if (path.EndsWith("/getrequest"))
            {
                getrequestProcess(sHttpVersion, sMimeType1, ref remoteSocket, serialNumber, pushVersionEqualOrGreaterTo3, dateNow);
            }
            else if (path.EndsWith("/devicecmd"))
            {
                devicecmdProcess(strReceive, serialNumber);
                SendText("OK", serialNumber, sHttpVersion, sMimeType1, dateNow, ref remoteSocket);
            }
            else if (path.EndsWith("/querydata"))
            {
                ProcessQueryData(sHttpVersion, sMimeType1, strReceive, ref remoteSocket, serialNumber, dateNow);
            }
            else if (path.EndsWith("/registry"))
            {
                KeepMultiBioSupport(strReceive, serialNumber);
                RegisterDevice(sHttpVersion, sMimeType1, ref remoteSocket, serialNumber, dateNow);
            }
            else
            {
                // Any other path gets a plain OK so the device is not left waiting.
                SendText("OK", serialNumber, sHttpVersion, sMimeType1, dateNow, ref remoteSocket);
            }
        }

        /// <summary>Loads the device row (and its database) once; false when the serial number is not a known device.</summary>
        private bool LoadDevice(string serialNumber)
        {
            // Only found devices are cached, so an unregistered serial number is looked up in the
            // database again on every request.
            if (dictionaryDeviceInformation.ContainsKey(serialNumber))
                return true;
            if (serialNumber == "")
                return false;
            var database = new DataLayerAccess(connectionString);
            DataTable dt = database.GetDevicesBySerialNumber(serialNumber);
            if (dt == null || dt.Rows.Count == 0)
            {
                LogPush.Debug(serialNumber + ": device not registered");
                return false;
            }
            dictionaryDeviceDatabase[serialNumber] = database;
            dictionaryDeviceInformation[serialNumber] = dt;
            return true;
        }

        /// <summary>v3 ("security push") from pushver= in the request, the version kept for the device, the v3-only paths or an InBio-family device.</summary>
        private bool IsPushVersion3(string requestLine, string serialNumber, string path)
        {
            // Example: pushver=2.4.1&... gives "2.4.1", major 2, so false; pushver=EU3.1 gives "3"
            // after removing "EU", so true. A major that will not parse counts as not v3.
            string version = "";
            int index = requestLine.IndexOfEx("pushver=", 0, StringComparison.OrdinalIgnoreCase);
            if (index > 0)
                version = requestLine.Substring(index + 8).Split('&', ' ')[0];
            else if (dictionaryDeviceVersion.ContainsKey(serialNumber))
                version = dictionaryDeviceVersion[serialNumber];
            else
                return path.EndsWith("/registry") || path.EndsWith("/querydata") || IsZkInBioFamily(dictionaryDeviceInformation[serialNumber].Rows[0]["type"].ToString());
            int major;
            return int.TryParse(version.Split('.')[0].Replace("EU", ""), out major) && major >= 3;
        }

        private void KeepMultiBioSupport(string strReceive, string serialNumber)
        {
            // Scans the whole request, headers included, for MultiBioDataSupport= and
            // MultiBioPhotoSupport= pairs separated by ',', newline or '~'. Key matching is
            // case-sensitive, and a later pair overwrites an earlier one.
            foreach (string item in strReceive.Split(',', '\n', '~'))
            {
                string[] kv = item.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0] == "MultiBioDataSupport")
                    dictionaryDeviceMultiBioData[serialNumber] = kv[1].Trim();
                else if (kv.Length == 2 && kv[0] == "MultiBioPhotoSupport")
                    dictionaryDeviceMultiBioPhoto[serialNumber] = kv[1].Trim();
            }
        }

        private void SendText(string text, string serialNumber, string sHttpVersion, string sMimeType1, DateTime dateNow, ref Socket remoteSocket)
        {
            // The body is encoded before the header is sent, so Content-Length is the encoded byte
            // count rather than the character count.
            byte[] bSendData = Encoding.GetEncoding("gb2312").GetBytes(text);
            SendHeader(serialNumber, sHttpVersion, sMimeType1, bSendData.Length, " 200 OK", dateNow, ref remoteSocket);
            SendToBrowser(serialNumber, bSendData, ref remoteSocket);
            remoteSocket.Close();
        }
        #endregion

        /// <summary>v3 registration (/iclock/registry): answers the device its registry code.</summary>
        private void RegisterDevice(string sHttpVersion, string sMimeType1, ref Socket remoteSocket, string serialNumber, DateTime dateNow)
        {
            LogPush.Debug(serialNumber + ": registry");
            // The code is the absolute value of the serial number's hash modulo 10^8, padded to 8
            // digits, e.g. a hash of -123456789 gives -23456789, then "23456789".
            SendText("RegistryCode=" + Math.Abs(serialNumber.GetHashCode() % 100000000).ToString("D8"), serialNumber, sHttpVersion, sMimeType1, dateNow, ref remoteSocket);
        }

        /// <summary>Enabled employees in all the databases of the devices served.</summary>
        private int GetNumberOfUsersCloud()
        {
            // Distinct connection strings make a database shared by several devices count once,
            // e.g. two devices on a database with 10 enabled employees and one on a database with
            // 5 give 15.
            return dictionaryDeviceDatabase.Values.Select(d => d.SqlConnectionString).Distinct()
                .Sum(c => new DataLayerAccess(c).GetCountAllEnableEmployees());
        }
    }

    /// <summary>A clocking read from a push device.</summary>
    public class PushEventArgs : EventArgs
    {
        public string SerialNumber { get; }
        public string IdDevices { get; }
        public string IdEmployees { get; }
        public DateTime Date { get; }
        public int Status { get; }
        public string CardNumber { get; }
        public string ClientId { get; }

        /// <summary>
        /// All properties are get-only, so an event's values are fixed once it is raised.
        /// </summary>
        public PushEventArgs(string serialNumber, string idDevices, string idEmployees, DateTime date, int status, string cardNumber, string clientId)
        {
            SerialNumber = serialNumber;
            IdDevices = idDevices;
            IdEmployees = idEmployees;
            Date = date;
            Status = status;
            CardNumber = cardNumber;
            ClientId = clientId;
        }
    }

    /// <summary>A visitor's clocking read from a push device.</summary>
    public class PushEventVisitorsArgs : EventArgs
    {
        public string SerialNumber { get; set; }
        public string IdVisitors { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>fleet.track API answers.</summary>
    public class Login
    {
        /// <summary>
        /// The member names are lowercase with underscores, so they match the JSON field names of
        /// the fleet.track answers they are read from.
        /// </summary>
        public string user_api_hash { get; set; }
    }

    public class Devices
    {
        public List<Item> items { get; set; }

        public class Item
        {
            public double lat { get; set; }
            public double lng { get; set; }
        }
    }
}
