// Stand-in for Debian's xsp4 web server. mono-xsp4 4.2 does not start under Mono 6.8 (its server
// class needs TLS types that Mono.Security no longer has), so this serves an ASP.NET folder the same
// way: System.Web's own hosting (an application domain for the folder) behind an HttpListener.
// Takes xsp4's options: --address, --port, --root, --nonstop (it always runs until ended).
// The folder's bin/ must hold a copy of this program, as the application domain loads it from there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebServerHost
{
    /// <summary>
    /// Carries each HTTP request into the folder's application domain and the response back out.
    /// Serve copies the listener's request into a serializable Exchange. Host.Process runs it
    /// through HttpRuntime, with Request as the worker request, and blocks until EndOfRequest.
    /// Serve then copies the filled Exchange into the listener's response.
    /// </summary>
    [Serializable]
    public class Exchange
    {
        public string Verb, Path, Query, Local, Remote;
        public int Port, Status = 200;
        public Dictionary<string, string> RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<KeyValuePair<string, string>> ResponseHeaders = new List<KeyValuePair<string, string>>();
        public byte[] Body;
    }

    /// <summary>
    /// Runs in the folder's application domain and hands each request to ASP.NET.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public Exchange Process(Exchange x)
        {
            Request r = new Request(x);
            HttpRuntime.ProcessRequest(r);
            r.Done.WaitOne();
            x.Body = r.Output.ToArray();
            return x;
        }
    }

    public class Request : SimpleWorkerRequest
    {
        private readonly Exchange x;
        public readonly MemoryStream Output = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public Request(Exchange x) : base(x.Path.TrimStart('/'), x.Query, TextWriter.Null) { this.x = x; }

        private string Header(string name) { string v; return x.RequestHeaders.TryGetValue(name, out v) ? v : null; }
        public override string GetHttpVerbName() { return x.Verb; }
        public override string GetUriPath() { return x.Path; }
        public override string GetRawUrl() { return string.IsNullOrEmpty(x.Query) ? x.Path : x.Path + "?" + x.Query; }
        public override string GetLocalAddress() { return x.Local; }
        public override int GetLocalPort() { return x.Port; }
        public override string GetServerName() { return x.Local; }
        public override string GetRemoteAddress() { return x.Remote; }
        public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name) { return Header(name); }
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> all = new List<string[]>();
            foreach (KeyValuePair<string, string> h in x.RequestHeaders)
                if (GetKnownRequestHeaderIndex(h.Key) < 0)
                    all.Add(new string[] { h.Key, h.Value });
            return all.ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return x.Body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return x.Body.Length; }
        public override int GetPreloadedEntityBodyLength() { return x.Body.Length; }
        public override void SendStatus(int statusCode, string statusDescription) { x.Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { x.ResponseHeaders.Add(new KeyValuePair<string, string>(name, value)); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename))
            {
                f.Seek(offset, SeekOrigin.Begin);
                byte[] data = new byte[length < 0 ? f.Length - offset : length];
                SendResponseFromMemory(data, f.Read(data, 0, data.Length));
            }
        }
        /// <summary>
        /// Flushes send nothing, unlike xsp4, which writes out on each flush. The whole response
        /// stays in Output and goes out with a Content-Length only after the request ends, so a
        /// page that streams its output reaches the client all at once.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = "0.0.0.0", root = ".";
            int port = 8080;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--address") address = args[++i];
                else if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--root") root = args[++i];
            }
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(root));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, port));
            listener.Start();
            Console.WriteLine("Listening on address: {0}, port {1}, root {2}", address, port, root);
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(host, c, address, port); });
            }
        }

        private static void Serve(Host host, HttpListenerContext c, string address, int port)
        {
            try
            {
                Exchange x = new Exchange();
                x.Verb = c.Request.HttpMethod;
                x.Path = c.Request.Url.AbsolutePath;
                x.Query = c.Request.Url.Query.TrimStart('?');
                x.Local = address;
                x.Port = port;
                x.Remote = c.Request.RemoteEndPoint.Address.ToString();
                foreach (string name in c.Request.Headers.AllKeys)
                    x.RequestHeaders[name] = c.Request.Headers[name];
                MemoryStream body = new MemoryStream();
                c.Request.InputStream.CopyTo(body);
                x.Body = body.ToArray();
                x = host.Process(x);
                c.Response.StatusCode = x.Status;
                foreach (KeyValuePair<string, string> h in x.ResponseHeaders)
                {
                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        c.Response.ContentType = h.Value;
                    else if (!h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) && !h.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                        c.Response.Headers.Add(h.Key, h.Value);
                }
                c.Response.ContentLength64 = x.Body.Length;
                c.Response.OutputStream.Write(x.Body, 0, x.Body.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                c.Response.StatusCode = 500;
            }
            c.Response.Close();
        }
    }
}
