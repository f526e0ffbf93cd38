/*
 * Runs the push server as a console process. It takes the port and connection string from the
 * arguments, the config file or the shared database settings, then builds an AccessTrack on that
 * database. It starts the server, prints each push event, and keeps the main thread blocked until
 * Ctrl+C.
 */
using System;
using System.Configuration;
using System.Threading;
using AccessLogic;
using DataLayer;

namespace PushServer
{
    /// <summary>
    /// Console start of the push server: PushServer.exe [port] [connection string]
    /// (defaults: appSettings "port" and "connectionString"). Runs until Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Port order is args[0], then appSettings "port", then 8081; a value that is not a
            // number makes Convert throw before anything starts.
            int port = Convert.ToInt32(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["port"] ?? "8081");
            string connectionString = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["connectionString"];
            if (string.IsNullOrEmpty(connectionString))
                connectionString = new DataLayerAccess("", true).SqlConnectionString; // AppDatabase.txt, as the other programs
            if (string.IsNullOrEmpty(connectionString))
            {
                Console.Error.WriteLine("usage: PushServer.exe <port> <connection string>");
                // Exit code 2 means no connection string was found; a normal stop returns 0.
                return 2;
            }

            var acTrack = new AccessTrack(new DataLayerAccess(connectionString));
            acTrack.GetLicenceInfo();

            var server = new PushServer(port, connectionString, acTrack);
            server.OnPushEvent += (sender, e) => Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}: employee {2} status {3} card {4}", e.Date, e.SerialNumber, e.IdEmployees, e.Status, e.CardNumber);
            server.Start();
            // Prints server.Port rather than port, because Start reads the bound port back from
            // the listener.
            Console.WriteLine("Push server listening on port {0}; Ctrl+C stops it.", server.Port);

            var stopped = new ManualResetEvent(false);
            // Setting e.Cancel keeps the process alive after Ctrl+C, so the main thread wakes from
            // WaitOne and Stop runs before Main returns.
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
