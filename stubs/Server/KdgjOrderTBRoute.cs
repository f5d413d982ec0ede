// Stand-in for the KDGJ web API's Taobao-order calls (api/KDGJ/ZTOKDGJ), written from DRARELOR.KDGJPrint's calls
// (淘宝订单打印 FrmKDGJTBOrderPrintData, Utilities/YCH/TBClientHelp): a user's Taobao orders are kept in
// kdgj/tborders/<user>.json (starts empty; filled by hand or by tests), one object per order with the fields of the
// client's DrarelorTBOrderPrintBillEntity (ID, ORDER_NUMBER, BILLCODE, BIG_PEN, PRINT_STATUS "1" not printed / "2"
// printed, ORDER_STATUS as the marketplace's code, RECEIVE_*, SEND_*, ORDER_DATE, EXPRESS_NAME …) and the shop's id
// StoreId; the sender of the Taobao shops is kdgj/tbsenders/<user>.json (one object, the client's ZpaAddressLibraryResult).
// Actions: GetDrarelorTBOrderPageList (the query, paged), GetTaoBaoOrderInfoDetail, TBGetAdressInfo, UpdateTBOrderSend,
// UpdateTBOrderBigPen, UpdateTBLineOrderPrint, and UpdateOrderPrint (the e-waybill dialog's 打印, OrderId = ORDER_NUMBER) where
// it names a Taobao order of the user (else left to the other routes, as for the other order screens). Every other action
// of that address is left to KdgjRoute.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class KdgjOrderTBRoute : IRoute
    {
        private static readonly string[] Actions =
        {
            "GetDrarelorTBOrderPageList", "GetTaoBaoOrderInfoDetail", "TBGetAdressInfo", "UpdateTBOrderSend", "UpdateTBOrderBigPen", "UpdateTBLineOrderPrint"
        };

        private static readonly object Lock = new object();

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.Equals("/api/KDGJ/ZTOKDGJ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            NameValueCollection form = KdgjRoute.ReadForm(ctx, body);
            string action = form["action"];
            if (!Actions.Contains(action) && action != "UpdateOrderPrint")
            {
                return false;
            }
            string user = KdgjRoute.UserOf(form);
            JToken req = JToken.Parse(string.IsNullOrEmpty(form["data"]) ? "{}" : Encoding.UTF8.GetString(Convert.FromBase64String(form["data"])));
            if (action == "UpdateOrderPrint" && (user == null || !Items(req).Any(i => Find(KdgjRoute.Load("tborders", user), (string)i["OrderId"]) != null)))
            {
                return false;
            }
            if (user == null)
            {
                Host.Reply(ctx, KdgjRoute.Result(false, "token过期,请重新登录", null));
                return true;
            }
            lock (Lock)
            {
                Host.Reply(ctx, Answer(action, user, req));
            }
            return true;
        }

        private static string Answer(string action, string user, JToken req)
        {
            JArray orders = KdgjRoute.Load("tborders", user);
            switch (action)
            {
                case "GetDrarelorTBOrderPageList":
                    return Query(orders, (JObject)req);
                case "GetTaoBaoOrderInfoDetail":
                    {
                        JToken order = Find(orders, (string)req["OrderCode"]);
                        return order == null ? KdgjRoute.Result(false, "订单不存在", null) : KdgjRoute.Result(true, "", order);
                    }
                case "TBGetAdressInfo":
                    {
                        JArray senders = KdgjRoute.Load("tbsenders", user);
                        return senders.Count == 0 ? KdgjRoute.Result(false, "未设置淘宝发件人", null) : KdgjRoute.Result(true, "", senders[0]);
                    }
                case "UpdateTBOrderSend":
                    {
                        // shipped: the marketplace state becomes "seller has sent the goods"
                        int count = Update(orders, req, "OrderCode", (order, item) => order["ORDER_STATUS"] = "WAIT_BUYER_CONFIRM_GOODS");
                        KdgjRoute.Save("tborders", user, orders);
                        return KdgjRoute.Result(count > 0, count > 0 ? "" : "没有可发货的订单", "发货成功" + count + "条");
                    }
                case "UpdateTBOrderBigPen":
                    {
                        int count = Update(orders, req, "OrderCode", (order, item) =>
                        {
                            order["BIG_PEN"] = item["BigPen"];
                            foreach (string field in new[] { "SendMan", "SendPhone", "SendProvince", "SendCity", "SendCounty", "SendAddress" })
                            {
                                order["SEND_" + field.Substring(4).ToUpperInvariant()] = item[field];
                            }
                        });
                        KdgjRoute.Save("tborders", user, orders);
                        return KdgjRoute.Result(count > 0, "更新大头笔" + count + "条", null);
                    }
                default: // UpdateTBLineOrderPrint, UpdateOrderPrint
                    {
                        int count = Update(orders, req, action == "UpdateOrderPrint" ? "OrderId" : "OrderCode", (order, item) =>
                        {
                            order["PRINT_STATUS"] = "2";
                            if (!string.IsNullOrEmpty((string)item["BillCode"]))
                            {
                                order["BILLCODE"] = item["BillCode"];
                            }
                            order["EXPRESS_NAME"] = item["ExpressName"] ?? order["EXPRESS_NAME"];
                        });
                        KdgjRoute.Save("tborders", user, orders);
                        return KdgjRoute.Result(count > 0, "", "更新打印状态" + count + "条");
                    }
            }
        }

        /// <summary>
        /// The query: by order or bill numbers (SearchType 1/2) or else by print status, marketplace state, order date,
        /// receiver and express company; always within the shop asked for (StoreId) where the order names one.
        /// </summary>
        private static string Query(JArray orders, JObject req)
        {
            int searchType = (int?)req["SearchType"] ?? 0;
            string store = (string)req["StoreId"] ?? "";
            IEnumerable<JToken> found = orders.Where(o => store == "" || string.IsNullOrEmpty((string)o["StoreId"]) || (string)o["StoreId"] == store);
            if (searchType != 0)
            {
                var numbers = new HashSet<string>((req["MailNo"] as JArray ?? new JArray()).Select(n => ((string)n ?? "").Trim()));
                string field = searchType == 2 ? "BILLCODE" : "ORDER_NUMBER";
                found = found.Where(o => numbers.Contains((string)o[field] ?? ""));
            }
            else
            {
                string printStatus = ((int?)req["Status"] ?? 1) == 2 ? "2" : "1";
                string orderStatus = (string)req["OrderStatus"] ?? "";
                string start = (string)req["StartTime"] ?? "";
                string end = (string)req["EndTime"] ?? "";
                string recName = (string)req["RecName"] ?? "";
                string recPhone = (string)req["RecPhone"] ?? "";
                string company = (string)req["SendCompany"] ?? "";
                found = found.Where(o => ((string)o["PRINT_STATUS"] ?? "1") == printStatus
                    && (orderStatus == "" || (string)o["ORDER_STATUS"] == orderStatus)
                    && (start == "" || string.CompareOrdinal((string)o["ORDER_DATE"] ?? "", start) >= 0)
                    && (end == "" || string.CompareOrdinal((string)o["ORDER_DATE"] ?? "", end) <= 0)
                    && ((string)o["RECEIVE_MAN"] ?? "").Contains(recName)
                    && ((string)o["RECEIVE_PHONE"] ?? "").Contains(recPhone)
                    && (company == "" || (string)o["EXPRESS_NAME"] == company));
            }
            List<JToken> list = found.ToList();
            int pageSize = Math.Max(1, (int?)req["PageSize"] ?? 100);
            int pageIndex = Math.Max(1, (int?)req["PageIndex"] ?? 1);
            var result = new JObject
            {
                ["status"] = true,
                ["msg"] = "",
                ["data"] = new JArray(list.Skip((pageIndex - 1) * pageSize).Take(pageSize)),
                ["PageIndex"] = pageIndex,
                ["PageSize"] = pageSize,
                ["Count"] = list.Count
            };
            return result.ToString(Formatting.None);
        }

        private static JToken Find(JArray orders, string orderCode)
        {
            return orders.FirstOrDefault(o => (string)o["ORDER_NUMBER"] == orderCode);
        }

        private static JArray Items(JToken req)
        {
            return req as JArray ?? new JArray(req);
        }

        private static int Update(JArray orders, JToken req, string key, Action<JToken, JToken> change)
        {
            int count = 0;
            foreach (JToken item in Items(req))
            {
                JToken order = Find(orders, (string)item[key]);
                if (order != null)
                {
                    change(order, item);
                    count++;
                }
            }
            return count;
        }
    }
}
