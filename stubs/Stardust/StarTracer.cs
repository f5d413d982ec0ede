// Stand-in for Stardust.Monitors.StarTracer (Stardust's distributed-tracing client), written from this code's calls.
// Plain: spans are kept by NewLife's DefaultTracer and handed to ProcessSpans; nothing is sent to a monitoring server.
using System;
using System.Net.Http;
using NewLife.Log;

namespace Stardust.Monitors
{
    public class StarTracer : DefaultTracer
    {
        /// <summary>Monitoring server address.</summary>
        public String Server { get; set; }

        public StarTracer() { }

        public StarTracer(String server) => Server = server;

        /// <summary>Creates the tracer and makes it the process-wide one.</summary>
        public static StarTracer Register(String server = null)
        {
            var tracer = new StarTracer(server);
            DefaultTracer.Instance = tracer;
            return tracer;
        }
    }

    public static class TracerExtension
    {
        /// <summary>An HttpClient; the stand-in does not trace its calls.</summary>
        public static HttpClient CreateHttpClient(ITracer tracer, HttpMessageHandler handler = null)
            => handler == null ? new HttpClient() : new HttpClient(handler);
    }
}
