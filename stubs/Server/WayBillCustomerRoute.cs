// Stand-in for the customer gateway of the waybill client (003 CommonValidate.TestPostPageSearchCustomerUser, under its
// GatewayUrl setting): a form post to …/gateway.do (data, data_digest = Base64(MD5(data + key)), msg_type
// BASECUSTOMERINFOSERVICE_BYSITEID, company_id). data {SITEID, CURPAGE from 1, PAGESIZE, customer_code, customer_name}
// asks one page of the site's customers whose code and name hold the given texts; they are the BASECUSTOMER rows the back
// office publishes (DataDir/sync/basecustomer.json, the rows the shells' sync pulls too). Answers
// {status, result: {total, customers: [{customerCode, customerName, linkMan, linkManMobile, province, city, district, address}]}}.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class WayBillCustomerRoute : IRoute
    {
        /// <summary>The key the client signs its data with.</summary>
        private const string Key = "YOUR_API_KEY";

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.EndsWith("/gateway.do", StringComparison.OrdinalIgnoreCase)) return false;
            var form = HttpUtility.ParseQueryString(body ?? "");
            if (form["msg_type"] != "BASECUSTOMERINFOSERVICE_BYSITEID") return false;
            string data = form["data"] ?? "";
            string digest;
            using (var md5 = MD5.Create()) digest = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(data + Key)));
            if (digest != form["data_digest"])
            {
                Host.Reply(ctx, JsonConvert.SerializeObject(new { status = false, message = "data_digest does not match" }));
                return true;
            }
            JObject ask = JObject.Parse(data);
            string file = Path.Combine(Host.DataDir, "sync", "basecustomer.json");
            var found = (File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray()).OfType<JObject>()
                .Where(c => (string)c["SITE_ID"] == (string)ask["SITEID"]
                    && ((string)c["CUSTOMER_CODE"] ?? "").Contains((string)ask["customer_code"] ?? "")
                    && ((string)c["CUSTOMER_NAME"] ?? "").Contains((string)ask["customer_name"] ?? "")).ToList();
            int page = Math.Max(1, (int?)ask["CURPAGE"] ?? 1), size = Math.Max(1, (int?)ask["PAGESIZE"] ?? 10);
            var customers = found.Skip((page - 1) * size).Take(size).Select(c => new
            {
                customerCode = (string)c["CUSTOMER_CODE"], customerName = (string)c["CUSTOMER_NAME"], linkMan = (string)c["CUSTOMER_LINKMAN"],
                linkManMobile = (string)c["CUSTOMER_MOBILE"], province = (string)c["CUSTOMER_PROVINCE"], city = (string)c["CUSTOMER_CITY"],
                district = (string)c["CUSTOMER_DISTRICT"], address = (string)c["CUSTOMER_ADDRESS"]
            });
            Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true, result = new { total = found.Count, customers } }));
            return true;
        }
    }
}
