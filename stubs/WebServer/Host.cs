// Stand-in for the web server (IIS / XSP): the part that lives in the ASP.NET application domain. It listens on
// 127.0.0.1 with HttpListener and hands every request to HttpRuntime through ListenerWorkerRequest.
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace WebServer
{
    public class Host : MarshalByRefObject
    {
        private HttpListener listener;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { listener.Close(); } catch { } };
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public bool IsAlive()
        {
            return listener != null && listener.IsListening;
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { break; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                var worker = new ListenerWorkerRequest(context);
                HttpRuntime.ProcessRequest(worker);
                worker.Done.WaitOne(TimeSpan.FromMinutes(5));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
            }
        }
    }
}
