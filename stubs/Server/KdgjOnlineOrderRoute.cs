// Stand-in for the KDGJ web API's calls of 海外购订单打印 (DRARELOR.KDGJPrint FrmNewOnlineOrderPrintData and its 获取运单号和大头笔
// dialog FrmElecBign) that the other KDGJ routes don't answer, written from those calls (Utilities/YCH/NewOnLineClientHelp):
// - kdgj.orderaddressInfo: the user's sender addresses (发货人信息) kept in DataDir/kdgj/shopaddress/<user>.json as a list of
//   {SenderName, SenderPhone, SenderMobilePhone, SenderProvince, SenderCity, SenderCountry, SenderTown, SenderAddr, SenderZipCode,
//   SenderCompany, SingleSource ("0"/"1": offline e-waybill account, "2": the shop's), BranchCode, BranchName}; starts empty.
// - kdgj.orderQueryInfo asked with printStatus "12" (the screen's 全 部: 未打印 "1" and 待打印 "2" together): the user's orders
//   (DataDir/kdgj/neworders/<user>.json, as KdgjRoute keeps them) of either status, with KdgjRoute's other conditions.
// Every other action of that address is left to the other KDGJ routes.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class KdgjOnlineOrderRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.Equals("/api/KDGJ/ZTOKDGJ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            NameValueCollection form = KdgjRoute.ReadForm(ctx, body);
            string action = form["action"];
            JObject req = action == "kdgj.orderaddressInfo" || action == "kdgj.orderQueryInfo"
                ? JObject.Parse(string.IsNullOrEmpty(form["data"]) ? "{}" : Encoding.UTF8.GetString(Convert.FromBase64String(form["data"])))
                : null;
            if (req == null || (action == "kdgj.orderQueryInfo" && (string)req["printStatus"] != "12"))
            {
                return false;
            }
            string user = KdgjRoute.UserOf(form);
            if (user == null)
            {
                Host.Reply(ctx, KdgjRoute.Result(false, "token过期,请重新登录", null));
                return true;
            }
            Host.Reply(ctx, action == "kdgj.orderaddressInfo" ? KdgjRoute.Result(true, "", KdgjRoute.Load("shopaddress", user)) : Unprinted(req, KdgjRoute.Load("neworders", user)));
            return true;
        }

        /// <summary>The orders not yet printed (print status 1 or 2) matching the query, one page of them.</summary>
        private static string Unprinted(JObject req, JArray orders)
        {
            Func<string, string> arg = name => ((string)req[name] ?? "").Trim();
            var found = orders.OfType<JObject>().Where(o =>
                (string)o["enabled"] != "1" && (string)o["enabled"] != "2"
                && ((string)o["printStatus"] == "1" || (string)o["printStatus"] == "2")
                && (arg("storeId") == "" || arg("storeId") == "-1" || (string)o["shopId"] == arg("storeId"))
                && (arg("ordersource") == "" || (string)o["ordersource"] == arg("ordersource"))
                && (arg("createDateFrom") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("createDateFrom")) >= 0)
                && (arg("createDateTo") == "" || string.CompareOrdinal((string)o["createDate"] ?? "", arg("createDateTo")) <= 0)).ToList();
            int size, page;
            size = int.TryParse(arg("pageSize"), out size) && size > 0 ? size : found.Count;
            page = int.TryParse(arg("pageNumber"), out page) && page > 0 ? page : 1;
            var result = JObject.Parse(KdgjRoute.Result(true, "", found.Skip((page - 1) * size).Take(size).ToList()));
            result["PageIndex"] = page;
            result["PageSize"] = size;
            result["Count"] = found.Count;
            return result.ToString(Formatting.None);
        }
    }
}
