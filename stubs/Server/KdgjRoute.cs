// Stand-in for the KDGJ web API (api/KDGJ/...) that DRARELOR.KDGJPrint calls, written from that program's calls.
// Sign-in is a plain stand-in: it accepts the users named in the setting KdgjUsers ("account:password;..."),
// by default 13800138000:123456, and hands out a token that the other calls must carry.
// The store is DataDir/kdgj: shops/<user>.json (the user's shops), orders/<user>.json (what the client uploads),
// addressbook/<user>.json, neworders/<user>.json (the user's platform orders, kdgj.orderQueryInfo / kdgj.orderModifyInfo:
// an order put in the recycle bin has enabled "1"), settings (*.txt) such as NewServerVersion.txt and LoginConfiguration.txt,
// and the published base data: areas.json and templates/ (templates.json and the .grf files), seeded from ServerData/kdgj.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class KdgjRoute : IRoute
    {
        private const string Prefix = "/api/KDGJ/";
        private static readonly ConcurrentDictionary<string, string> Tokens = new ConcurrentDictionary<string, string>();
        private static readonly object StoreLock = new object();

        private static string Store
        {
            get
            {
                string dir = Path.Combine(Host.DataDir, "kdgj");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (!path.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            NameValueCollection form = ReadForm(ctx, body);
            string name = path.Substring(Prefix.Length);
            switch (name)
            {
                case "GetServerDateTime":
                    Host.Reply(ctx, JsonConvert.SerializeObject(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    return true;
                case "GetServerClientIP":
                    Host.Reply(ctx, JsonConvert.SerializeObject(ctx.Request.RemoteEndPoint.Address.ToString()));
                    return true;
                case "GetNewServerVersion":
                    Host.Reply(ctx, JsonConvert.SerializeObject(Setting("NewServerVersion", "0.0.0.0")));
                    return true;
                case "GetServerVersion":
                    // the log-on configuration: "~" keeps the client on its current log-on flow
                    Host.Reply(ctx, JsonConvert.SerializeObject(Setting("LoginConfiguration", "~")));
                    return true;
                case "GetServerVersionCentent":
                    Host.Reply(ctx, JsonConvert.SerializeObject(Setting("SynchronizationVersion", "1")));
                    return true;
                case "ZTOKDGJ_Token":
                    Host.Reply(ctx, SignIn(form));
                    return true;
                case "ZTOKDGJ_ExpireToken":
                    Host.Reply(ctx, Result(UserOf(form) != null, UserOf(form) != null ? "ok" : "token过期", null));
                    return true;
                case "ZTOKDGJ_KHGJLog":
                    Append("khgjlog.txt", form["logStrReq"] + "\t" + form["logStrRes"]);
                    Host.Reply(ctx, Result(true, "ok", null));
                    return true;
                case "ZTOKDGJ":
                    Host.Reply(ctx, Action(form));
                    return true;
                case "GetBaseArea":
                    // the area list the back office publishes (kdgj/areas.json): one row per province, city and district
                    Host.Reply(ctx, Result(true, "", Published("areas.json")));
                    return true;
                case "GetBaseTemplate":
                    {
                        // the published print templates (kdgj/templates/templates.json), each with its file's text
                        JArray templates = Published(Path.Combine("templates", "templates.json"));
                        foreach (JObject template in templates.OfType<JObject>())
                        {
                            template["Content"] = File.ReadAllText(Path.Combine(Store, "templates", (string)template["FileName"]));
                        }
                        Host.Reply(ctx, Result(true, "", templates));
                        return true;
                    }
                case "GetDRARELORBillMatch":
                    // the transfer bill-number match table, kept as text in BillMatch.txt
                    Host.Reply(ctx, Result(true, Setting("BillMatch", ""), null));
                    return true;
            }
            return false;
        }

        internal static NameValueCollection ReadForm(HttpListenerContext ctx, string body)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            if (!string.IsNullOrEmpty(body) && !body.TrimStart().StartsWith("{"))
            {
                form.Add(HttpUtility.ParseQueryString(body));
            }
            return form;
        }

        private static string Setting(string name, string initial)
        {
            string file = Path.Combine(Store, name + ".txt");
            lock (StoreLock)
            {
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, initial);
                }
                return File.ReadAllText(file).Trim();
            }
        }

        private static void Append(string name, string line)
        {
            lock (StoreLock)
            {
                File.AppendAllText(Path.Combine(Store, name), line + Environment.NewLine);
            }
        }

        internal static string Result(bool status, string msg, object data)
        {
            var result = new JObject { ["status"] = status, ["msg"] = msg };
            if (data != null)
            {
                result["data"] = JToken.FromObject(data);
            }
            return result.ToString(Formatting.None);
        }

        /// <summary>The users this stand-in accepts: setting KdgjUsers = "account:password;...".</summary>
        private static Dictionary<string, string> Users()
        {
            string users = ConfigurationManager.AppSettings["KdgjUsers"] ?? "13800138000:123456";
            return users.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => u.Split(new[] { ':' }, 2))
                .ToDictionary(u => u[0].Trim(), u => u.Length > 1 ? u[1] : "");
        }

        private static string SignIn(NameValueCollection form)
        {
            string account = KdgjCipher.Decrypt(form["username"]);
            string password = KdgjCipher.Decrypt(form["password"]);
            string expected;
            if (account == null || !Users().TryGetValue(account, out expected) || expected != password)
            {
                return Result(false, "用户名或密码错误", null);
            }
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = account;
            var user = new JObject
            {
                ["id"] = account,
                ["USERNAME"] = account,
                ["REALNAME"] = account,
                ["MOBILE"] = account,
                ["PASSWORD"] = form["password"],
                ["CREATEDATE"] = Setting("CreateDate." + account, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                ["Toekn"] = token,
                ["ychAppkey"] = KdgjCipher.Encrypt("kdgj"),
                ["ychSecret"] = KdgjCipher.Encrypt("kdgj"),
                ["ychtopAppKey"] = KdgjCipher.Encrypt("kdgj"),
                ["ychappName"] = KdgjCipher.Encrypt("kdgj"),
            };
            return Result(true, "", user);
        }

        internal static string UserOf(NameValueCollection form)
        {
            string user;
            string token = form["token"];
            if (token != null && Tokens.TryGetValue(token, out user))
            {
                return user;
            }
            return null;
        }

        private static string Action(NameValueCollection form)
        {
            string user = UserOf(form);
            if (user == null)
            {
                return Result(false, "token过期,请重新登录", null);
            }
            string json = string.IsNullOrEmpty(form["data"]) ? "{}" : Encoding.UTF8.GetString(Convert.FromBase64String(form["data"]));
            switch (form["action"])
            {
                case "kdgj.orderInfo":
                    {
                        // the user's shops (kept in shops/<user>.json), filtered by platform
                        JObject req = JObject.Parse(json);
                        string platform = (string)req["paltformId"] ?? "";
                        JArray shops = Load("shops", user);
                        var list = shops.Where(s => platform == "" || (string)s["PaltformId"] == platform || (string)s["PaltformName"] == platform).ToList();
                        return Result(true, "", list);
                    }
                case "kdgj.localImportOrder":
                case "kdgj.localPrintImportOrder":
                case "kdgj.localPrintImportOrderList":
                    {
                        // stores the uploaded local bills and answers each with its result
                        JToken data = JToken.Parse(json);
                        JArray orders = data as JArray ?? new JArray(data);
                        JArray stored = Load("orders", user);
                        foreach (JToken order in orders)
                        {
                            stored.Add(order);
                        }
                        Save("orders", user, stored);
                        if (form["action"] == "kdgj.localPrintImportOrder")
                        {
                            // a printed local order (its jdpResponse) becomes one of the user's platform orders, as the order screens list them
                            JArray platform = Load("neworders", user);
                            foreach (JObject jdp in orders.Select(o => o["jdpResponse"]).OfType<JObject>())
                            {
                                var order = (JObject)jdp.DeepClone();
                                order["id"] = Guid.NewGuid().ToString("N");
                                order["enabled"] = "0";
                                order["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                platform.Add(order);
                            }
                            Save("neworders", user, platform);
                        }
                        // the callers read msg as the upload's own result (status, message, failed/repeated orders)
                        var uploaded = new JObject { ["status"] = true, ["message"] = "上传成功" + orders.Count + "条", ["result"] = new JArray() };
                        return Result(true, uploaded.ToString(Formatting.None), null);
                    }
                case "kdgj.uploadAddressBookState":
                    {
                        JToken data = JToken.Parse(json);
                        JArray book = data as JArray ?? new JArray(data);
                        Save("addressbook", user, book);
                        return Result(true, "上传成功" + book.Count + "条", null);
                    }
                case "kdgj.PullLocalAddressBook":
                    return Result(true, "", Load("addressbook", user));
                case "kdgj.orderQueryInfo":
                    return OrderQuery(JObject.Parse(json), Load("neworders", user));
                case "kdgj.orderModifyInfo":
                    {
                        // orderInfo: the orders to change (by id, else tid) with the fields to set; answers the orders it could not change
                        JObject req = JObject.Parse(json);
                        JArray stored = Load("neworders", user);
                        var failed = new JArray();
                        foreach (JObject change in JArray.Parse((string)req["orderInfo"] ?? "[]").OfType<JObject>())
                        {
                            string id = (string)change["id"], tid = (string)change["tid"];
                            JObject order = stored.OfType<JObject>().FirstOrDefault(o => !string.IsNullOrEmpty(id) ? (string)o["id"] == id : (string)o["tid"] == tid);
                            if (order == null)
                            {
                                failed.Add(new JObject { ["orderId"] = id, ["tid"] = tid, ["errorMessage"] = "订单不存在" });
                                continue;
                            }
                            foreach (JProperty p in change.Properties().Where(p => p.Value.Type == JTokenType.String && (string)p.Value != ""))
                            {
                                order[p.Name] = p.Value;
                            }
                            order["modifyDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            order["modifyUsername"] = (string)req["createUsername"] ?? user;
                        }
                        Save("neworders", user, stored);
                        return Result(true, "", failed);
                    }
            }
            return Result(false, "不支持的action:" + form["action"], null);
        }

        /// <summary>The orders matching the query's enabled (none given: those in neither the recycle bin nor deleted), print status,
        /// shop (storeId, -1 for all), order source and creation time, one page of them.</summary>
        private static string OrderQuery(JObject req, JArray orders)
        {
            Func<string, string> arg = name => ((string)req[name] ?? "").Trim();
            var found = orders.OfType<JObject>().Where(o =>
                (arg("enabled") == "" ? (string)o["enabled"] != "1" && (string)o["enabled"] != "2" : (string)o["enabled"] == arg("enabled"))
                && (arg("printStatus") == "" || (string)o["printStatus"] == arg("printStatus"))
                && (arg("storeId") == "" || arg("storeId") == "-1" || (string)o["shopId"] == arg("storeId"))
                && (arg("ordersource") == "" || (string)o["ordersource"] == arg("ordersource"))
                && (arg("createDateFrom") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("createDateFrom")) >= 0)
                && (arg("createDateTo") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("createDateTo")) <= 0)).ToList();
            int size, page;
            size = int.TryParse(arg("pageSize"), out size) && size > 0 ? size : found.Count;
            page = int.TryParse(arg("pageNumber"), out page) && page > 0 ? page : 1;
            var result = JObject.Parse(Result(true, "", found.Skip((page - 1) * size).Take(size).ToList()));
            result["PageIndex"] = page;
            result["PageSize"] = size;
            result["Count"] = found.Count;
            return result.ToString(Formatting.None);
        }

        private static JArray Published(string name)
        {
            string file = Path.Combine(Store, name);
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        internal static JArray Load(string area, string user)
        {
            string file = Path.Combine(Store, area, user + ".json");
            lock (StoreLock)
            {
                return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            }
        }

        internal static void Save(string area, string user, JArray data)
        {
            string dir = Path.Combine(Store, area);
            lock (StoreLock)
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, user + ".json"), data.ToString());
            }
        }
    }

    /// <summary>
    /// Stand-in for the account-security (risk) service the client reports its log-on to
    /// (setting YchOseUrl of DRARELOR.KDGJPrint points at /ose/ here): records each report and answers success, risk 0.
    /// </summary>
    public class KdgjOseRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (!path.StartsWith("/ose/", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string dir = Path.Combine(Host.DataDir, "kdgj");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "ose.txt"), path + "\t" + body + Environment.NewLine);
            var answer = new JObject { ["result"] = "success" };
            if (path.EndsWith("computeRisk", StringComparison.OrdinalIgnoreCase))
            {
                answer["risk"] = 0;
            }
            Host.Reply(ctx, answer.ToString(Formatting.None));
            return true;
        }
    }
}
