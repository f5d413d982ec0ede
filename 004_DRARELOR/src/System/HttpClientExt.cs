/*
 * Extension methods on HttpClient that send GET or POST requests through one timed path and log
 * how long each call took. Get and Post build a request message and hand it to SendForCostAsync.
 * That method attaches the content, sends the request and throws on a non-success status. On
 * failure it tags the exception with the address and status before rethrowing.
 */
using NewLife.Log;
using NewLife.Xml;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace System
{
  public static class HttpClientExt
  {
    public async static Task<HttpResponseMessage> GetForCostAsync(this HttpClient client, string requestUri) 
    {
      var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
      var response = await client.SendForCostAsync(request, null);

      return response;
    }

    public async static Task<HttpResponseMessage> PostForCostAsync(this HttpClient client, string requestUri, HttpContent content) 
    {
      var request = new HttpRequestMessage(HttpMethod.Post, requestUri);
      var response = await client.SendForCostAsync(request, content);


      return response;
    }
    public async static Task<HttpResponseMessage> SendForCostAsync(this HttpClient client, HttpRequestMessage request, HttpContent content)
    {
      // Null content leaves whatever content the request already carries.
      if (content != null) request.Content = content;

      var sw = Stopwatch.StartNew();
      // If SendAsync itself throws, ok stays empty and state stays 0, so the failure is tagged
      // with [0].
      var ok = "";
      var state = 0;
      try
      {
        var response = await client.SendAsync(request);
        state = (int)response.StatusCode;

        // 断言成功响应
        response.EnsureSuccessStatusCode();
        ok = "ok";

        return response;
      }
      catch (Exception ex)
      {
        // For example, a 404 response produces a Source ending in [404]. The bare throw keeps the
        // original stack trace.
        ex.Source = $"{client?.BaseAddress}/{request.RequestUri } [{state}]";

        throw;
      }
      finally
      {
        sw.Stop();
        // Runs on both success and failure, so every call is logged with "ok" or an empty marker.
        XTrace.WriteLine("cost {0} {1} {2}ms", ok, request.RequestUri?.PathAndQuery, sw.ElapsedMilliseconds);
      }
    }
  }
}
