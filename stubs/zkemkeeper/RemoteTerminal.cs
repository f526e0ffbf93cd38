// Part of the zkemkeeper stand-in: a SimulatedTerminal that runs as its own program (stubs/Devices: Devices.exe zk
// <port> [comm key]) answers Connect_Net from another process through .NET remoting on 127.0.0.1:port. The CZKEM of
// the caller then forwards every call to a CZKEM made in the terminal's program, which works on the terminal there.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace zkemkeeper
{
    public partial class CZKEM
    {
        static bool clientChannel;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        bool ConnectRemote(string ip, int port)
        {
            try
            {
                lock (typeof(CZKEM))
                {
                    if (!clientChannel) ChannelServices.RegisterChannel(new TcpClientChannel(), false);
                    clientChannel = true;
                }
                var remote = ((TerminalHost)Activator.GetObject(typeof(TerminalHost), "tcp://" + ip + ":" + port + "/zkemkeeper")).Open();
                remote.SetCommPassword(_commPassword);
                if (!remote.Connect_Net(ip, port))
                {
                    remote.GetLastError(ref _lastError);
                    return false;
                }
                _remote = remote;
                return Ok();
            }
            catch (Exception)
            {
                return Fail(ErrorRefused);   // nothing listens there
            }
        }
    }

    /// <summary>What a terminal program publishes: a CZKEM of its own for each caller.</summary>
    public class TerminalHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public CZKEM Open()
        {
            return new CZKEM();
        }
    }

    public partial class SimulatedTerminal
    {
        /// <summary>Starts a terminal on 127.0.0.1:port with the comm key and serves it to other processes on that port.</summary>
        public static SimulatedTerminal Serve(int port, int commKey)
        {
            SimulatedTerminal terminal = Start("127.0.0.1", port);
            terminal.CommKey = commKey;
            ChannelServices.RegisterChannel(new TcpServerChannel(new Hashtable { { "port", port }, { "bindTo", "127.0.0.1" } }, null), false);
            RemotingServices.Marshal(new TerminalHost(), "zkemkeeper");
            return terminal;
        }
    }
}
