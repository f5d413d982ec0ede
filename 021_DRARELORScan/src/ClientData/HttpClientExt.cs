/*
 * Wraps HttpClient sends with timing and diagnostics. The GET and POST helpers build a request and
 * pass it to one send method. That method attaches any body and throws on a non-success status
 * after recording the status code. On failure it tags the exception's Source with the base
 * address, URI and status before rethrowing. In a finally block it logs the path and elapsed time.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DRARELOR.Scan.ClientData
{
    public static class HttpClientExt
    {
        public static async Task<HttpResponseMessage> GetForCostAsync(this HttpClient client, string requestUri)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            return await client.SendForCostAsync(request, null);
        }

        public static async Task<HttpResponseMessage> PostForCostAsync(this HttpClient client, string requestUri,
            HttpContent content)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, requestUri);
            return await client.SendForCostAsync(request, content);
        }

        public static async Task<HttpResponseMessage> SendForCostAsync(this HttpClient client,
            HttpRequestMessage request, HttpContent content)
        {
            if (content != null)
            {
                request.Content = content;
            }

            var sw = Stopwatch.StartNew();
            var method = "";
            var statusCode = 0;
            try
            {
                var result = await client.SendAsync(request);

                // Captured before EnsureSuccessStatusCode so a failing status still reaches the
                // exception's Source; stays 0 when SendAsync itself throws.
                statusCode = (int)result.StatusCode;

                result.EnsureSuccessStatusCode();

                // Set only after a successful status, so failed calls log an empty method name.
                method = $"Invoke-{request.Method}";

                return result;
            }
            catch (Exception ex)
            {
                ex.Source = $"BaseAddress={client?.BaseAddress},RequestUri={request.RequestUri},StatusCode={statusCode}";
                throw;
            }
            finally
            {
                sw.Stop();
                // Requests to the log endpoint are logged only when slower than 300 ms; any other
                // request, or one with no URI, is always logged. For example, 120 ms to log.json
                // is not logged, 450 ms is.
                if (sw.ElapsedMilliseconds > 300 || request.RequestUri?.AbsolutePath.Equals("/sorting/plugin/commons/logs/log.json")!=true)
                {
                    NewLife.Log.XTrace.WriteLine("HttpClientExt.{0} {1} {2}ms", method, request.RequestUri?.PathAndQuery,
                        sw.ElapsedMilliseconds);
                }
            }
        }
    }
}
