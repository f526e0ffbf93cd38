// Stand-in for a ZKTeco iFace terminal, the device that zkemkeeper's CZKEM reaches over the network.
// One terminal's state is kept in memory. SimulatedTerminal.Start("127.0.0.1", 4370) makes a terminal answer on
// that address for CZKEM.Connect_Net in the same process; Stop (or Dispose) takes it away again. SimulatedTerminal.Serve
// (RemoteTerminal.cs) serves one to other processes.
using System;
using System.Collections.Generic;

namespace zkemkeeper
{
    public partial class SimulatedTerminal : IDisposable
    {
        static readonly Dictionary<string, SimulatedTerminal> running = new Dictionary<string, SimulatedTerminal>();

        public class User
        {
            public string EnrollNumber, Name, Password = "", Card = "";
            public int Privilege, Group = 1;
            public bool Enabled = true;
            public int[] TimeZones = new int[0];
            public readonly SortedDictionary<int, string> Fingers = new SortedDictionary<int, string>();
            public readonly SortedDictionary<int, string> Faces = new SortedDictionary<int, string>();
        }

        public class LogRecord
        {
            public string EnrollNumber;
            public int VerifyMode, AttState, WorkCode;
            public DateTime Time;
        }

        public readonly string Ip;
        public readonly int Port;
        public int CommKey;
        public string FirmwareVersion = "Ver 6.60 Simulated";
        public string ProductCode = "iFace";
        public readonly Dictionary<int, int> Info = new Dictionary<int, int>();
        public TimeSpan ClockOffset;
        public bool Enabled = true;
        public string Mode = "identify";
        public int Beeps, LastVoice = -1, Boots;
        public DateTime DoorOpenUntil;
        public readonly SortedDictionary<string, User> Users = new SortedDictionary<string, User>();
        public readonly List<LogRecord> Logs = new List<LogRecord>();
        public readonly Queue<LogRecord> RealTimeEvents = new Queue<LogRecord>();
        public readonly Dictionary<int, string> TimeZones = new Dictionary<int, string>();
        public readonly Dictionary<int, int[]> GroupTimeZones = new Dictionary<int, int[]>();
        public readonly Dictionary<int, string> WorkCodes = new Dictionary<int, string>();
        public readonly Dictionary<int, string> Lcd = new Dictionary<int, string>();
        internal bool Running;

        SimulatedTerminal(string ip, int port)
        {
            Ip = ip;
            Port = port;
        }

        /// <summary>Starts a terminal that answers Connect_Net(ip, port). Throws when one already answers there.</summary>
        public static SimulatedTerminal Start(string ip, int port)
        {
            if (!System.Net.IPAddress.IsLoopback(System.Net.IPAddress.Parse(ip)))
                throw new ArgumentException("A simulated terminal answers on a loopback address only, not on " + ip);
            lock (running)
            {
                if (running.ContainsKey(ip + ":" + port))
                    throw new InvalidOperationException("A terminal already answers on " + ip + ":" + port);
                SimulatedTerminal terminal = new SimulatedTerminal(ip, port) { Running = true };
                running[ip + ":" + port] = terminal;
                return terminal;
            }
        }

        internal static SimulatedTerminal Find(string ip, int port)
        {
            lock (running)
            {
                SimulatedTerminal terminal;
                return running.TryGetValue(ip + ":" + port, out terminal) ? terminal : null;
            }
        }

        public void Stop()
        {
            lock (running)
            {
                Running = false;
                running.Remove(Ip + ":" + Port);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>The terminal's own clock.</summary>
        public DateTime Clock
        {
            get { return DateTime.Now + ClockOffset; }
            set { ClockOffset = value - DateTime.Now; }
        }

        public bool DoorOpen
        {
            get { return DateTime.Now < DoorOpenUntil; }
        }

        /// <summary>A user clocks at the terminal: recorded at the terminal's clock when the terminal and the user are enabled.</summary>
        public bool Punch(string enrollNumber, int verifyMode, int attState, int workCode)
        {
            User user;
            if (!Enabled || !Users.TryGetValue(enrollNumber, out user) || !user.Enabled)
                return false;
            LogRecord record = new LogRecord { EnrollNumber = enrollNumber, VerifyMode = verifyMode, AttState = attState, WorkCode = workCode, Time = Clock };
            Logs.Add(record);
            RealTimeEvents.Enqueue(record);
            return true;
        }
    }
}
