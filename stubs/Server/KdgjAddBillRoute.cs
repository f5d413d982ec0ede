// Stand-in for the KDGJ web API's bill-entry calls (api/KDGJ/ZTOKDGJ, action=GetRemaike), written from
// DRARELOR.KDGJPrint's calls (Utilities/Helper/ApiDataAccessHelper): the sorting mark (大头笔) of a bill is
// worked out from the receiver's city and district, the bag address (集包地) from the receiver's province.
// Every other action of that address is left to KdgjRoute.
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
    public class KdgjAddBillRoute : IRoute
    {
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
            if (form["action"] != "GetRemaike")
            {
                return false;
            }
            var reply = new JObject();
            if (string.IsNullOrEmpty(form["token"]))
            {
                reply["status"] = false;
                reply["msg"] = "token过期,请重新登录";
                Host.Reply(ctx, reply.ToString(Formatting.None));
                return true;
            }
            JObject req = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(form["data"] ?? "")));
            string province = (string)req["receive_province"] ?? "";
            string city = (string)req["receive_city"] ?? "";
            string district = (string)req["receive_district"] ?? "";
            string mark = string.Join(" ", new[] { Short(city), Short(district) }.Where(s => s.Length > 0));
            var result = new JObject
            {
                ["message"] = mark.Length > 0 ? "" : "收件地址不完整",
                ["status"] = mark.Length > 0,
                ["statusCode"] = mark.Length > 0 ? "SUCCESS" : "FAIL",
                ["result"] = new JObject { ["mark"] = mark, ["print_mark"] = mark, ["bagAddr"] = province.Length > 0 ? Short(province) + "集包地" : "" }
            };
            reply["status"] = mark.Length > 0;
            reply["msg"] = (string)result["message"];
            reply["data"] = result;
            Host.Reply(ctx, reply.ToString(Formatting.None));
            return true;
        }

        /// <summary>The name without its level word: 苏州市 -> 苏州, 吴中区 -> 吴中, 江苏省 -> 江苏.</summary>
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
