// Stand-in for the reminder services that the web-subsystem shell's Remind (002) asks every few minutes; the shell's
// settings send those requests through this stand-in as a proxy, so they arrive under the services' own host names:
// - api_utf8/commonOrder, OrderSDK message GET_ORDER_COUNT_NEW ({starttime, endtime, site}): how many of the network orders
//   the back office keeps in DataDir/remind/orders.json ([{"site", "orderCode", "createdOn"}]) are for the site and were
//   placed in the window; answered as {Status, Message, Data: {Count}};
// - remind/remindproblem (form: userInfo = the user's serialized BaseUserInfo, system): the problem parcels that the back
//   office keeps in DataDir/remind/problems.json ([{"siteId", "billCode", "problem", "handled"}]) for the user's company
//   and not yet handled, as one line of text (empty when there are none).
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class TelmeRenRemindRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/', ' ');
            if (path.EndsWith("/api_utf8/commonOrder", StringComparison.OrdinalIgnoreCase) && ctx.Request.Headers["msg_type"] == "GET_ORDER_COUNT_NEW")
            {
                JObject request = JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
                int count = OrderCount((string)request["site"], (string)request["starttime"], (string)request["endtime"]);
                Host.Reply(ctx, JsonConvert.SerializeObject(new { Status = true, Message = "", Data = new { Count = count } }));
                return true;
            }
            if (path.EndsWith("/remind/remindproblem", StringComparison.OrdinalIgnoreCase))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(body ?? "");
                Host.Reply(ctx, ProblemMessage(form["userInfo"]), "text/plain");
                return true;
            }
            return false;
        }

        private static JArray Load(string name)
        {
            string file = Path.Combine(Host.DataDir, "remind", name + ".json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        private static int OrderCount(string site, string start, string end)
        {
            DateTime from = Time(start) ?? DateTime.MinValue, to = Time(end) ?? DateTime.MaxValue;
            return Load("orders").OfType<JObject>().Count(o => string.Equals((string)o["site"], site, StringComparison.OrdinalIgnoreCase)
                && Time((string)o["createdOn"]) is DateTime on && on >= from && on <= to);
        }

        private static string ProblemMessage(string userInfo)
        {
            string companyId = string.IsNullOrEmpty(userInfo) ? null
                : XDocument.Parse(userInfo).Descendants().FirstOrDefault(e => e.Name.LocalName == "CompanyId")?.Value;
            var open = Load("problems").OfType<JObject>()
                .Where(p => (string)p["siteId"] == companyId && !((bool?)p["handled"] ?? false)).ToList();
            if (companyId == null || open.Count == 0) return string.Empty;
            return open.Count + " 件未处理：" + string.Join("，", open.Select(p => (string)p["billCode"] + " " + (string)p["problem"]));
        }

        private static DateTime? Time(string text)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) ? t : null;
        }
    }
}
