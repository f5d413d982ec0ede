// Stand-in for the intercept service the scale forms ask before a receive weighing (007 CommonValidate.CheckIntercept,
// EnvConfig "Intercept"): POST {check:{billCode}} answers {status, statusCode, message, result:[…]} with the intercept
// records of that bill kept in DataDir/intercept/intercepts.json ([{"billCode","type","extend","expireDate"}];
// type 1 = 转单件, the one the forms refuse). A bill without a record answers an empty result.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanInterceptRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("/Intercept", StringComparison.OrdinalIgnoreCase)) return false;
            string billCode = (string)JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body).SelectToken("check.billCode") ?? "";
            string file = Path.Combine(Host.DataDir, "intercept", "intercepts.json");
            var records = (File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray()).OfType<JObject>()
                .Where(r => (string)r["billCode"] == billCode.Trim())
                .Select((r, i) => new JObject
                {
                    ["id"] = (string)r["id"] ?? (i + 1).ToString(), ["billCode"] = r["billCode"], ["type"] = (short?)r["type"] ?? 1,
                    ["extend"] = r["extend"] ?? "", ["offset"] = 0, ["expireDate"] = (long?)r["expireDate"] ?? 0
                });
            var answer = new JObject { ["status"] = "true", ["statusCode"] = "200", ["message"] = "", ["result"] = new JArray(records) };
            Host.Reply(ctx, answer.ToString(Formatting.None));
            return true;
        }
    }
}
