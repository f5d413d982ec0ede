// Stand-in for the company back end, which can't be had: a small HTTP program on 127.0.0.1.
// It answers, from its own store (files under DataDir), the requests that the suite's jobs send.
// Each area of the back end is one class implementing IRoute in its own file; the host finds them by reflection.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace StubServer
{
    /// <summary>One area of the back end. Returns true when it answered the request.</summary>
    public interface IRoute
    {
        bool Handle(HttpListenerContext ctx, string body);
    }

    public class Host : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly IRoute[] routes;
        public static string DataDir { get; private set; }
        /// <summary>The body of the request being served on this thread, as sent (binary uploads).</summary>
        [ThreadStatic] public static byte[] RawBody;
        public int Port { get; }

        public Host(int port, string dataDir)
        {
            Port = port;
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            routes = typeof(Host).Assembly.GetTypes()
                .Where(t => typeof(IRoute).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                .OrderBy(t => t.Name, StringComparer.Ordinal) // tried by name: a narrower route may come before the area it sits in
                .Select(t => (IRoute)Activator.CreateInstance(t)).ToArray();
            // Any host name on this port: programs whose settings send their requests through this stand-in as a proxy
            // (absolute URI and the named service's Host header) reach the routes too.
            listener.Prefixes.Add("http://*:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            try
            {
                string body;
                using (var raw = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(raw);
                    RawBody = raw.ToArray();
                }
                using (var r = new StreamReader(new MemoryStream(RawBody), ctx.Request.ContentEncoding ?? Encoding.UTF8)) body = r.ReadToEnd();
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + ctx.Request.RawUrl);
                foreach (var route in routes)
                    if (route.Handle(ctx, body)) return;
                Reply(ctx, "not found: " + ctx.Request.Url.AbsolutePath, "text/plain", 404);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try { Reply(ctx, ex.Message, "text/plain", 500); } catch { }
            }
        }

        /// <summary>Writes a text answer and closes the request.</summary>
        public static void Reply(HttpListenerContext ctx, string text, string contentType = "application/json", int status = 200)
        {
            Reply(ctx, Encoding.UTF8.GetBytes(text ?? ""), contentType + "; charset=utf-8", status);
        }

        public static void Reply(HttpListenerContext ctx, byte[] data, string contentType, int status = 200)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        public void Dispose() => listener.Close();

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8765");
            string dir = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["DataDir"] ?? "ServerData";
            using (var host = new Host(port, dir))
            {
                host.Start();
                Console.WriteLine("stand-in server on http://127.0.0.1:" + port + "/, store " + DataDir);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
