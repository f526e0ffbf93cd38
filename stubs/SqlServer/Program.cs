// Stand-in for Microsoft SQL Server (see TdsLoginServer.cs): runs the login-only TDS server on 127.0.0.1 until stopped.
using System;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        /// <summary>SqlServer.exe [port]: listens on 127.0.0.1:port (default 1433).</summary>
        static void Main(string[] args)
        {
            var server = TdsLoginServer.Start("127.0.0.1", args.Length > 0 ? int.Parse(args[0]) : 1433);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
