// Stand-in for the company's API gateway (the one part 019's DrarelorApiClient signs and posts to):
// takes the JSON envelope (AppID, AppSign, AppTimestamp, Method, Data), checks the signature and hands Data
// to the method registered under Method. Areas of the back end register their methods in their own files
// by implementing IGatewayArea.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    /// <summary>A group of gateway methods; Register adds them by name, e.g. gw.On("cyvavik.synchronous.count", data => ...).</summary>
    public interface IGatewayArea
    {
        void Register(Gateway gw);
    }

    /// <summary>Thrown by a method to answer Status false with this code and message.</summary>
    public class GatewayException : Exception
    {
        public string Code { get; }
        public GatewayException(string code, string message) : base(message) { Code = code; }
    }

    public class Gateway : IRoute
    {
        /// <summary>The apps the suite's callers sign with (004 GatewayAccount, 007 CommonValidate): AppID and AppSecret.</summary>
        private static readonly string[][] apps = { new[] { "YOUR_APP_ID", "YOUR_APP_KEY" }, new[] { "YOUR_APP_ID", "YOUR_APP_SECRET" } };

        private readonly Dictionary<string, Func<JToken, JToken>> methods = new Dictionary<string, Func<JToken, JToken>>(StringComparer.OrdinalIgnoreCase);

        public Gateway()
        {
            foreach (var t in typeof(Gateway).Assembly.GetTypes().Where(t => typeof(IGatewayArea).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
                ((IGatewayArea)Activator.CreateInstance(t)).Register(this);
        }

        public void On(string method, Func<JToken, JToken> handler) => methods[method] = handler;

        public bool Handle(HttpListenerContext ctx, string body)
        {
            // the client posts to the "ZhongTai" address of its EnvConfig file: http://127.0.0.1:8765/gateway
            if (ctx.Request.Url.AbsolutePath.TrimEnd('/') != "/gateway") return false;
            JObject env;
            try { env = JObject.Parse(body); } catch { return false; }
            var method = (string)env["Method"];
            if (method == null) return false;
            JObject answer;
            try
            {
                if (!SignOk(env)) throw new GatewayException("401", "AppSign does not match");
                if (!methods.TryGetValue(method, out var handler)) throw new GatewayException("404", "unknown method " + method);
                answer = new JObject { ["Status"] = true, ["StatusCode"] = "200", ["StatusMessage"] = "OK", ["Data"] = handler(env["Data"]) };
            }
            catch (GatewayException ex)
            {
                answer = new JObject { ["Status"] = false, ["StatusCode"] = ex.Code, ["StatusMessage"] = ex.Message };
            }
            Host.Reply(ctx, answer.ToString(Formatting.None));
            return true;
        }

        /// <summary>AppSign = md5("AppID@AppSecret@AppNotic@AppTimestamp@DRARELOR.ApiGateway"), lowercase hex, as NetGatewayAuthContract signs.</summary>
        private static bool SignOk(JObject env)
        {
            string id = (string)env["AppID"], sign = (string)env["AppSign"];
            using (var md5 = MD5.Create())
                return apps.Where(a => a[0] == id).Any(a => sign == BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(
                    string.Format("{0}@{1}@{2}@{3}@DRARELOR.ApiGateway", id, a[1], (string)env["AppNotic"], (string)env["AppTimestamp"])))).Replace("-", "").ToLower());
        }
    }
}
