// Stand-in for the KDGJ web API's calls of 订单打印 (api/KDGJ/ZTOKDGJ), written from DRARELOR.KDGJPrint's calls:
// action=GetDrarelorOrdePlatForm (DrarelorElecBillOrderHelper) answers the platforms of the user's shops (kdgj/shops/<user>.json);
// action=GetDrarelorOrderPageList (FrmKDGJOrderPrintData.FromNetWork): data is the URL-encoded JSON of the query (Status 1 未打印,
// 2/3 已打印; SearchType 0 by conditions, 1 by order numbers, 2 by waybill numbers in MailNo; StartTime, EndTime, StoreId,
// RecName, RecPhone, PageIndex, PageSize). It answers one page of the user's platform orders (the store of KdgjRoute,
// kdgj/neworders/<user>.json, those in neither the recycle bin nor deleted) as the client's order-print entity, with
// PrintStatus "1" (未打印), "4" (已打印) or "3" (已打印,已发货: shipped, then Status 3 finds it and 2 no longer) and the user as creator;
// action=UpdateOrderSend (发货): data is the Base64 JSON list of the client's OrderSendModel; each order named by OrderCode (tid),
// else OrderId (id), gets sendStatus "1" and sendDate; it answers status and msg "发货成功N条";
// action=UpdateOrderPrint (the print dialogs FrmOrderPrintDataPTMD/DZMD): data is the Base64 JSON list of the client's
// OrderPrintModel; where OrderId names a platform order (tid) of the user, that order gets printStatus "3" and the BillCode
// (else the call is left to the Taobao orders' route). Every other action of that address is left to the other routes.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class KdgjOrderPageRoute : IRoute
    {
        private static readonly object SendLock = new object();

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
            if (form["action"] != "GetDrarelorOrderPageList" && form["action"] != "GetDrarelorOrdePlatForm" && form["action"] != "UpdateOrderSend" && form["action"] != "UpdateOrderPrint")
            {
                return false;
            }
            string user = KdgjRoute.UserOf(form);
            if (form["action"] == "UpdateOrderPrint")
            {
                string printed = user == null ? null : Print(form["data"], user);
                if (printed != null)
                {
                    Host.Reply(ctx, printed);
                }
                return printed != null;
            }
            if (user == null)
            {
                Host.Reply(ctx, Answer(false, "token过期,请重新登录", new JArray(), 0));
                return true;
            }
            if (form["action"] == "GetDrarelorOrdePlatForm")
            {
                // the platforms of the user's shops (kdgj/shops/<user>.json)
                var platforms = KdgjRoute.Load("shops", user).OfType<JObject>().Select(s => (string)s["PaltformName"]).Where(p => !string.IsNullOrEmpty(p)).Distinct();
                Host.Reply(ctx, Answer(true, "", new JArray(platforms), 0));
                return true;
            }
            if (form["action"] == "UpdateOrderSend")
            {
                Host.Reply(ctx, Send(form["data"], user));
                return true;
            }
            JObject req = JObject.Parse(HttpUtility.UrlDecode(form["data"] ?? "{}"));
            Host.Reply(ctx, Page(req, KdgjRoute.Load("neworders", user), user));
            return true;
        }

        /// <summary>发货: marks the named orders of the user shipped.</summary>
        private static string Send(string data, string user)
        {
            JArray items = JArray.Parse(string.IsNullOrEmpty(data) ? "[]" : Encoding.UTF8.GetString(Convert.FromBase64String(data)));
            lock (SendLock)
            {
                JArray orders = KdgjRoute.Load("neworders", user);
                int count = 0;
                foreach (JObject item in items.OfType<JObject>())
                {
                    string code = (string)item["OrderCode"], id = (string)item["OrderId"];
                    JObject order = orders.OfType<JObject>().Where(o => (string)o["enabled"] != "1" && (string)o["enabled"] != "2")
                        .FirstOrDefault(o => !string.IsNullOrEmpty(code) ? (string)o["tid"] == code : (string)o["id"] == id);
                    if (order != null)
                    {
                        order["sendStatus"] = "1";
                        order["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        count++;
                    }
                }
                KdgjRoute.Save("neworders", user, orders);
                return Answer(count > 0, count > 0 ? "发货成功" + count + "条" : "没有可发货的订单", new JArray(), count);
            }
        }

        /// <summary>打印: marks the named platform orders of the user printed with their waybill numbers; null where none is the user's.</summary>
        private static string Print(string data, string user)
        {
            JArray items = JArray.Parse(string.IsNullOrEmpty(data) ? "[]" : Encoding.UTF8.GetString(Convert.FromBase64String(data)));
            lock (SendLock)
            {
                JArray orders = KdgjRoute.Load("neworders", user);
                int count = 0;
                foreach (JObject item in items.OfType<JObject>())
                {
                    JObject order = orders.OfType<JObject>().FirstOrDefault(o => (string)o["tid"] == (string)item["OrderId"] && (string)o["enabled"] != "1" && (string)o["enabled"] != "2");
                    if (order != null)
                    {
                        order["printStatus"] = "3";
                        order["billCode"] = (string)item["BillCode"];
                        count++;
                    }
                }
                if (count == 0)
                {
                    return null;
                }
                KdgjRoute.Save("neworders", user, orders);
                return Answer(true, "打印成功" + count + "条", new JArray(), count);
            }
        }

        private static string Page(JObject req, JArray orders, string user)
        {
            Func<string, string> arg = name => ((string)req[name] ?? "").Trim();
            string[] numbers = (req["MailNo"] as JArray ?? new JArray()).Select(n => ((string)n ?? "").Trim()).Where(n => n != "").ToArray();
            bool printed = arg("Status") == "2" || arg("Status") == "3";
            var found = orders.OfType<JObject>().Where(o => (string)o["enabled"] != "1" && (string)o["enabled"] != "2").Where(o =>
                arg("SearchType") == "1" ? numbers.Contains((string)o["tid"])
                : arg("SearchType") == "2" ? numbers.Contains((string)o["billCode"])
                : ((string)o["printStatus"] == "3") == printed
                  && (arg("Status") != "2" || (string)o["sendStatus"] != "1") && (arg("Status") != "3" || (string)o["sendStatus"] == "1")
                  && (arg("StoreId") == "" || (string)o["shopId"] == arg("StoreId"))
                  && (arg("StartTime") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("StartTime")) >= 0)
                  && (arg("EndTime") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("EndTime")) <= 0)
                  && (arg("RecName") == "" || ((string)o["recMan"] ?? "").Contains(arg("RecName")))
                  && (arg("RecPhone") == "" || ((string)o["recMobile"] ?? (string)o["recPhone"] ?? "").Contains(arg("RecPhone")))).ToList();
            int size, page;
            size = int.TryParse(arg("PageSize"), out size) && size > 0 ? size : found.Count;
            page = int.TryParse(arg("PageIndex"), out page) && page > 0 ? page : 1;
            var rows = new JArray(found.Skip((page - 1) * size).Take(size).Select(o => Entity(o, user)));
            return Answer(true, "", rows, found.Count);
        }

        /// <summary>A platform order as the client's DrarelorOrderPrintBillEntity.</summary>
        private static JObject Entity(JObject o, string user)
        {
            Func<string, string> f = name => (string)o[name] ?? "";
            JObject goods = (o["goodInfo"] as JArray)?.OfType<JObject>().FirstOrDefault() ?? new JObject();
            return new JObject
            {
                ["OrderNumber"] = f("tid"), ["BillCode"] = f("billCode"), ["BigPen"] = f("bigPen"),
                ["PrintStatus"] = f("printStatus") != "3" ? "1" : f("sendStatus") == "1" ? "3" : "4",
                ["SendMan"] = f("sendMan"), ["SendPhone"] = (string)o["sendMobile"] ?? f("sendPhone"), ["SendProvince"] = f("sendProvince"),
                ["SendCity"] = f("sendCity"), ["SendCounty"] = f("sendCounty"), ["SendAddress"] = f("sendAddress"),
                ["ReceiveMan"] = f("recMan"), ["ReceivePhone"] = (string)o["recMobile"] ?? f("recPhone"), ["ReceiveProvince"] = f("recProvince"),
                ["ReceiveCity"] = f("recCity"), ["ReceiveCounty"] = f("recCounty"), ["ReceiveAddress"] = f("recAddress"),
                ["GoodsName"] = (string)goods["title"] ?? "", ["TotalNumber"] = (string)goods["num"] ?? "", ["Remark"] = f("remark"),
                ["CreateOn"] = f("createDate") == "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : f("createDate"), ["CreateUserName"] = user,
            };
        }

        private static string Answer(bool ok, string msg, JArray data, int count)
        {
            return new JObject { ["status"] = ok, ["msg"] = msg, ["data"] = data, ["Count"] = count }.ToString(Formatting.None);
        }
    }
}
