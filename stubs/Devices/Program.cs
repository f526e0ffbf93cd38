// Starts the stand-in devices of pelveRo's four tools, or the stand-in of the portal's door service, as a program of
// their own, on 127.0.0.1, until it is ended:
//   Devices.exe zk <port> [comm key]       a ZK iFace terminal (zkemkeeper's SimulatedTerminal) for "Terminais da ZK Software"
//   Devices.exe pull <port> <count>        ZK access controllers (PullSDK) for "Terminais Inbio e MA500"; default port 65535
//   Devices.exe biostar <port> <count>     Suprema BioStar 1 readers for "Terminais Suprema"; default port 1470
//   Devices.exe biostar2 <port> <count>    Suprema BioStar 2 devices for "Suprema 2"; default port 51210
//   Devices.exe opendoor <port>            the access service that commands the devices' doors (not in this repository):
//                                          the portal's "open door" (EditDevice.aspx) posts iddevices and doornumber to /opendoor
// The devices of one program all answer one search on its port. Device i has its own ids and network settings.
// The access service answers 200 (opened) for a device id and a door 1-4, else 202 (wrong opening parameters), and
// prints each request.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace Devices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Devices.exe zk|pull|biostar|biostar2|opendoor <port> [comm key | count]");
                return 1;
            }
            int port = int.Parse(args[1]);
            if (args[0] == "opendoor")
            {
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Console.WriteLine("opendoor on 127.0.0.1:" + port);
                while (true)
                {
                    var context = listener.GetContext();
                    var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
                    Guid device;
                    int door;
                    string answer = Guid.TryParse(form["iddevices"], out device) && int.TryParse(form["doornumber"], out door) && door >= 1 && door <= 4 ? "200" : "202";
                    Console.WriteLine(context.Request.Url.AbsolutePath + " iddevices=" + form["iddevices"] + " doornumber=" + form["doornumber"] + ": " + answer);
                    using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(answer);
                }
            }
            int count = args.Length > 2 ? int.Parse(args[2]) : args[0] == "zk" ? 0 : 1;
            for (int i = 1; args[0] != "zk" && i <= count; i++)
            {
                string ip = "192.168.1." + (200 + i);
                if (args[0] == "pull")
                    new PullSDK.ZKController("00:17:61:00:00:" + i.ToString("X2"), ip, "AJ7E20116" + i.ToString("D4"), "C3-400", port);
                else if (args[0] == "biostar")
                    new BioStarSDK.BioStarReader((uint)(534000 + i), 2, new BioStarSDK.BSIPConfig { ipAddr = ip, subnetMask = "255.255.255.0", gateway = "192.168.1.1", port = 1470 }, port);
                else
                    new BioStar2SDK.BioStar2Device((uint)(544140000 + i), new BioStar2SDK.BS2IpConfig { ipAddress = ip, subnetMask = "255.255.255.0", gateway = "192.168.1.1", port = 51211 }, port);
            }
            if (args[0] == "zk")
                zkemkeeper.SimulatedTerminal.Serve(port, count);
            Console.WriteLine(args[0] + " on 127.0.0.1:" + port + (args[0] == "zk" ? " comm key " + count : ", " + count + " device(s)"));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
