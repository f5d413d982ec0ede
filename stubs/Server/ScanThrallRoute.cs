// Stand-in for the courier-account service (thrall) that the scale forms ask before a receive-weighing scan
// (ThrallService.QuerySiteAccountInfoBySiteIdAndUserCode): the accounts are kept in DataDir/thrall/accounts.json
// ([{"siteId","userCode","balanceMoney","guardMoney"}]); a balance below the guard money answers status 1 (insufficient).
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanThrallRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("/QuerySiteAccountInfoBySiteIdAndUserCode")) return false;
            var query = JObject.Parse(string.IsNullOrEmpty(body) ? "{}" : body);
            string file = Path.Combine(Host.DataDir, "thrall", "accounts.json");
            var accounts = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            var account = accounts.FirstOrDefault(a => (string)a["siteId"] == (string)query["siteId"] && (string)a["userCode"] == (string)query["userCode"]);
            JObject answer;
            if (account == null)
            {
                answer = new JObject { ["status"] = "false", ["statusCode"] = "404", ["message"] = "无数据" };
            }
            else
            {
                double balance = (double)account["balanceMoney"], guard = (double?)account["guardMoney"] ?? 0;
                answer = new JObject
                {
                    ["status"] = "true", ["statusCode"] = "200", ["message"] = "",
                    ["data"] = new JObject { ["balanceMoney"] = balance, ["guardMoney"] = guard, ["status"] = balance < guard ? 1 : 0 }
                };
            }
            Host.Reply(ctx, answer.ToString(Formatting.None));
            return true;
        }
    }
}
