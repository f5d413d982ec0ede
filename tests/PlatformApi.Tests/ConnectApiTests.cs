using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.Platform.API.Server.Cainiao.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.OrderCenter.Request;
using DRARELOR.Platform.API.Server.Sms.Request;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlatformApi.Tests
{
    public class ConnectApiTests
    {
        private static readonly int Port;

        // The client finds the gateway through the "EnvConfig" file of the working directory: point it at a port of this test.
        static ConnectApiTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            string dir = Path.Combine(Path.GetTempPath(), "PlatformApiTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "EnvConfig"), "{\"EnvSwap\":0,\"EnvConfigUrls\":[{\"ConfigName\":\"ZhongTai\",\"ReleaseUrl\":\"http://127.0.0.1:" + Port + "/gateway\"}]}");
            Environment.CurrentDirectory = dir;
        }

        private static NetGatewayResponse GetCount(string secret) =>
            new DrarelorApiClient("YOUR_APP_ID", secret).ConnectApi<NetGatewayResponse>(new ZtSyncGetCountRequest { TableName = "ztowantedbill", CompanyID = "3652" });

        [Fact]
        public void PostsASignedEnvelopeToTheGatewayAndParsesTheReply()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            string path = null, body = null;
            var serve = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                path = ctx.Request.Url.AbsolutePath;
                using (var r = new StreamReader(ctx.Request.InputStream)) body = r.ReadToEnd();
                var reply = Encoding.UTF8.GetBytes("{\"Status\":true,\"StatusCode\":\"200\",\"StatusMessage\":\"OK\",\"Data\":{\"ResultValue\":\"1201\"}}");
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            try
            {
                var result = GetCount("YOUR_APP_SECRET");
                serve.Wait();

                Assert.Equal("/gateway", path);
                var env = JObject.Parse(body);
                Assert.Equal("cyvavik.synchronous.getcount", (string)env["Method"]);
                Assert.Equal("ztowantedbill", (string)env["Data"]["TableName"]);
                string plain = "YOUR_APP_ID@YOUR_APP_SECRET@" + env["AppNotic"] + "@" + env["AppTimestamp"] + "@DRARELOR.ApiGateway";
                string sign = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("x2")));
                Assert.Equal(sign, (string)env["AppSign"]);

                Assert.True(result.Status);
                Assert.Equal("1201", result.ResultValue);
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void AStaffUpdateCarriesAnOfficePhoneWithItsAreaCodeAsGiven()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            string body = null;
            var serve = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                using (var r = new StreamReader(ctx.Request.InputStream)) body = r.ReadToEnd();
                var reply = Encoding.UTF8.GetBytes("{\"Status\":true,\"StatusCode\":\"200\",\"StatusMessage\":\"OK\"}");
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            try
            {
                new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET").ConnectApi<NetGatewayResponse>(
                    new BasicStaffBatchUpdateRequest { ID = 1, OfficePhone = "057188886666", QQ = "3012345678" });
                serve.Wait();

                var data = JObject.Parse(body)["Data"];
                Assert.Equal("057188886666", (string)data["OfficePhone"]);
                Assert.Equal("3012345678", (string)data["QQ"]);
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void AMonthReportOfSeveralYearsGivesOneRowAYear()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            var serve = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var reply = Encoding.UTF8.GetBytes("{\"Status\":true,\"StatusCode\":\"200\",\"StatusMessage\":\"OK\",\"Data\":[{\"y\":2026,\"Jan\":5,\"YearCount\":5},{\"y\":2025,\"Dec\":7,\"YearCount\":7}]}");
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            try
            {
                var result = new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET").ConnectApi(new SmsMonthReportRequest { StartTime = 2025, SiteCode = "12345" });
                serve.Wait();

                Assert.True(result.Status, result.StatusMessage);
                Assert.Equal(new[] { 2026, 2025 }, result.ResultData.Select(r => r.y));
                Assert.Equal(7, result.ResultData[1].Dec);
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void TheStandInGatewayTakesTheClientsSignatureAndRefusesAWrongSecret()
        {
            using (var host = new StubServer.Host(Port, Path.Combine(Environment.CurrentDirectory, "ServerData")))
            {
                host.Start();
                var bad = GetCount("WRONG_SECRET");
                Assert.False(bad.Status);
                Assert.Equal("401", bad.StatusCode);
                var good = GetCount("YOUR_APP_SECRET");  // answered by the method, or refused as unknown where no area serves it
                Assert.True(good.StatusCode == "200" || good.StatusCode == "404", good.StatusCode + " " + good.StatusMessage);
            }
        }

        [Fact]
        public void AGwRequestGoesToItsApiWithItsSignedHeaders()
        {
            // The gateway's fixed host is reached through this test's port as a proxy.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + Port + "/");
            listener.Start();
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port + "/", true);
            string path = null;
            System.Collections.Specialized.NameValueCollection headers = null;
            var serve = listener.GetContextAsync().ContinueWith(t =>
            {
                var ctx = t.Result;
                path = ctx.Request.Url.AbsolutePath;
                headers = ctx.Request.Headers;
                var reply = Encoding.UTF8.GetBytes("{\"status\":true,\"errorCode\":\"\",\"errorMsg\":\"\",\"result\":{}}");
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            try
            {
                var result = new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET").ConnectApi(new FindReceiveNameAndPhoneRequest { BillCode = "123456789012" });
                Assert.True(serve.Wait(5000), result.StatusCode + " " + result.StatusMessage);

                Assert.Equal("/omi_findReceiveNameAndPhone", path);
                Assert.Equal("YOUR_APP_ID", headers["appid"]);
                string plain = "req=123456789012&appId=YOUR_APP_ID&appKey=YOUR_APP_SECRET&timestampmillis=" + headers["timestampmillis"];
                string sign = string.Concat(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("x2")));
                Assert.Equal(sign, headers["secretkey"]);
                Assert.True(result.Status);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                listener.Close();
            }
        }

        [Fact]
        public void FailuresComeBackAsStatusFalse()
        {
            // a missing parameter: refused before anything is posted
            var invalid = new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET").ConnectApi(new CainiaoIsTBRequest());
            Assert.False(invalid.Status);
            Assert.Equal("400", invalid.StatusCode);
            Assert.Null(invalid.RequestBody);
            // nothing listens on the gateway address
            var unreachable = GetCount("YOUR_APP_SECRET");
            Assert.False(unreachable.Status);
            Assert.Equal("500", unreachable.StatusCode);
        }
    }
}
