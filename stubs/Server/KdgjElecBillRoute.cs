// Stand-in for the KDGJ web API's e-waybill calls (api/KDGJ/ZTOKDGJ, action=kdgj.electronicInfo and RequestElecBill),
// written from DRARELOR.KDGJPrint's calls (UserControl/MyEnterDRARELORBillControl.GetNewTBElectronicInfo,
// Utilities/ElecBillHelper.DRARELORTwoRequest).
// The user's e-waybill accounts (set on the web site's 电子面单设置 page) are kept in DataDir/kdgj/electronic/<user>.json
// as a list of {Id, CompanyId, InterSecret, OrderType, ExpressNo, ExpressName, SiteCode, SiteName}; an account
// hands out bill numbers in turn from its own counter, and every bill given out is kept in DataDir/kdgj/elecbills/<CompanyId>.json.
// Every other action of that address is left to the other KDGJ routes.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class KdgjElecBillRoute : IRoute
    {
        private static readonly object StoreLock = new object();

        private static string Store(string area)
        {
            string dir = Path.Combine(Host.DataDir, "kdgj", area);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.Equals("/api/KDGJ/ZTOKDGJ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            NameValueCollection form = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            if (!string.IsNullOrEmpty(body) && !body.TrimStart().StartsWith("{"))
            {
                form.Add(HttpUtility.ParseQueryString(body));
            }
            string action = form["action"];
            if (action != "kdgj.electronicInfo" && action != "RequestElecBill")
            {
                return false;
            }
            if (string.IsNullOrEmpty(form["token"]))
            {
                Host.Reply(ctx, Result(false, "token过期,请重新登录", null));
                return true;
            }
            JObject req = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(form["data"] ?? "")));
            lock (StoreLock)
            {
                Host.Reply(ctx, action == "kdgj.electronicInfo" ? ElectronicInfo(req) : RequestElecBill(req));
            }
            return true;
        }

        /// <summary>The user's e-waybill account for the express (the first one where the express is not named).</summary>
        private static string ElectronicInfo(JObject req)
        {
            string express = (string)req["expressNo"] ?? "";
            JToken account = Accounts((string)req["userId"] ?? "")
                .FirstOrDefault(a => express == "" || (string)a["ExpressNo"] == express || (string)a["ExpressName"] == express)
                ?? Accounts((string)req["userId"] ?? "").FirstOrDefault(a => string.IsNullOrEmpty((string)a["ExpressNo"]));
            return account == null ? Result(false, "未设置电子面单账号", null) : Result(true, "", account);
        }

        /// <summary>
        /// Gives each order of the batch the account's next bill number, with the sorting mark worked out from the
        /// receiver's city and district and the account's site; a wrong account or an order without receiver is refused.
        /// </summary>
        private static string RequestElecBill(JObject req)
        {
            JObject user = (JObject)req["drarelorElecUserInfoEntity"] ?? new JObject();
            string companyId = (string)user["Kehuid"] ?? "";
            JObject account = Directory.GetFiles(Store("electronic"), "*.json")
                .SelectMany(f => JArray.Parse(File.ReadAllText(f)))
                .OfType<JObject>()
                .FirstOrDefault(a => (string)a["CompanyId"] == companyId && (string)a["InterSecret"] == (string)user["Pwd"]);
            JArray orders = JArray.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)req["content"] ?? "")));
            var keys = new JArray();
            if (account == null)
            {
                foreach (JToken order in orders)
                {
                    keys.Add(new JObject { ["Id"] = order["Id"], ["keys"] = "S01", ["Remark"] = "电子面单账号或密码错误" });
                }
                return Result(true, new JObject { ["result"] = "false", ["keys"] = keys }.ToString(Formatting.None), null);
            }
            string file = Path.Combine(Store("elecbills"), companyId + ".json");
            JArray issued = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            long last = issued.Select(b => (long)b["Mailno"]).DefaultIfEmpty(730000000000L).Max();
            foreach (JToken order in orders)
            {
                string[] city = ((string)order["Receiver"]?["City"] ?? "").Split(',');
                if (city.Length < 3 || string.IsNullOrEmpty((string)order["Receiver"]?["Name"]))
                {
                    keys.Add(new JObject { ["Id"] = order["Id"], ["keys"] = "S02", ["Remark"] = "收件人信息不完整" });
                    continue;
                }
                last++;
                string mark = string.Join(" ", new[] { Short(city[1]), Short(city[2]) }.Where(s => s.Length > 0));
                keys.Add(new JObject
                {
                    ["Id"] = order["Id"],
                    ["Mailno"] = last.ToString(),
                    ["Mark"] = mark,
                    ["Sitename"] = account["SiteName"],
                    ["Sitecode"] = account["SiteCode"],
                });
                issued.Add(new JObject { ["Mailno"] = last, ["Id"] = order["Id"], ["Mark"] = mark, ["Order"] = order, ["Issued"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            }
            File.WriteAllText(file, issued.ToString());
            return Result(true, new JObject { ["result"] = "true", ["keys"] = keys }.ToString(Formatting.None), null);
        }

        private static JArray Accounts(string user)
        {
            string file = Path.Combine(Store("electronic"), user + ".json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        private static string Result(bool status, string msg, JToken data)
        {
            var result = new JObject { ["status"] = status, ["msg"] = msg };
            if (data != null)
            {
                result["data"] = data;
            }
            return result.ToString(Formatting.None);
        }

        /// <summary>The name without its level word: 苏州市 -> 苏州, 吴中区 -> 吴中.</summary>
        private static string Short(string name)
        {
            name = (name ?? "").Trim();
            foreach (string suffix in new[] { "省", "市", "区", "县" })
            {
                if (name.Length > 2 && name.EndsWith(suffix))
                {
                    return name.Substring(0, name.Length - 1);
                }
            }
            return name;
        }
    }
}
