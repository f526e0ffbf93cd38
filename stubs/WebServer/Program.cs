// Stand-in for the web server (IIS / XSP) that hosts the 012 portal: serves a web root on 127.0.0.1 through
// System.Web.Hosting.ApplicationHost and HttpListener (GET and POST, cookies and headers pass through).
// Start: mono WebServer.exe <web root> <port>
using System;
using System.IO;
using System.Threading;
using System.Web.Hosting;

namespace WebServer
{
    public static class Program
    {
        private static bool Alive(Host host)
        {
            try { return host.IsAlive(); }
            catch (AppDomainUnloadedException) { return false; }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: WebServer.exe <web root> <port>");
                return 1;
            }
            string root = Path.GetFullPath(args[0]);
            int port = int.Parse(args[1]);

            // ApplicationHost loads the host class from the web root's bin/.
            string self = typeof(Program).Assembly.Location;
            string copy = Path.Combine(root, "bin", Path.GetFileName(self));
            if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
                File.Copy(self, copy, true);

            // No file watchers: ASP.NET under Mono takes an inotify instance per watched file (about 50 at the first page, more
            // with each page compiled; 128 per user), and a change event during a page's compilation unloads the domain, an
            // unload that does not finish: the request is never answered and no new domain starts.
            Environment.SetEnvironmentVariable("MONO_MANAGED_WATCHER", "disabled");
            while (true)
            {
                var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
                host.Start(port);
                Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + port + "/");
                // Should the application domain unload, start a new one.
                while (Alive(host)) Thread.Sleep(500);
            }
        }
    }
}
