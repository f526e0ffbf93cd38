// Stand-in for the web server (IIS / XSP): carries one HttpListener request into ASP.NET and its answer back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebServer
{
    public class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();
        private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        private int status = 200;
        private string statusText = "OK";
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public ListenerWorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            using (var ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        // HTTP/1.0 keeps ASP.NET from chunking the body itself; HttpListener frames the answer.
        public override string GetHttpVersion() { return "HTTP/1.0"; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetUriPath() { return context.Request.Url.LocalPath; }
        public override string GetFilePath() { return context.Request.Url.LocalPath; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetQueryString() { return context.Request.Url.Query.TrimStart('?'); }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return context.Request.Url.Host; }
        public override string GetProtocol() { return "http"; }

        public override string GetKnownRequestHeader(int index)
        {
            return context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            var list = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    list.Add(new[] { name, context.Request.Headers[name] });
            return list.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            status = statusCode;
            statusText = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            output.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = File.OpenRead(filename))
            {
                f.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? f.Length - offset : length];
                int read = f.Read(buffer, 0, buffer.Length);
                output.Write(buffer, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            try
            {
                var response = context.Response;
                response.StatusCode = status;
                response.StatusDescription = statusText;
                foreach (var h in headers)
                {
                    switch (h.Key.ToLowerInvariant())
                    {
                        case "content-length":
                        case "transfer-encoding":
                        case "connection":
                        case "keep-alive":
                            break;
                        case "content-type":
                            response.ContentType = h.Value;
                            break;
                        case "location":
                            response.RedirectLocation = h.Value;
                            break;
                        default:
                            response.AppendHeader(h.Key, h.Value);
                            break;
                    }
                }
                response.ContentLength64 = output.Length;
                output.Position = 0;
                output.CopyTo(response.OutputStream);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                Done.Set();
            }
        }
    }
}
