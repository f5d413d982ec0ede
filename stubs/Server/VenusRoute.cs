// Stand-in for the Venus service of the scan client (021 VenusService), written from the client's calls. Every call
// carries a "token" header: a number (the sender's milliseconds) encrypted with the public half of this stand-in's key
// pair (the client's appSettings "VenusPublicKey"); the private half is below. A request whose token doesn't decrypt is
// answered {status:false, statusCode:"403"}. Answers are {status, statusCode, message, result}, from the store under
// DataDir/ScanClient:
//   venus-dict.json   the dictionary (sys_dict_sel?dataKey=): {key: {dataCode, dataName, remark}}; the client reads the
//                     value from remark. Seeded with the addresses of the 工具 menu (客服电话, 软件下载, 外场验货; the
//                     last one takes the device key as {1}); they point at this stand-in, which answers them with a page
//   venus-menus.json  the menus each site may use (new_app/menu/system_menus/list?siteCode=): {site: {name: flag}};
//                     seeded for the two seeded sites with every flag the client names
//   venus-special-config.json  the special settings switched on per site (jnoc/configure): {site: [checkType, …]}
//   venus-orders.json  the order taken for a bill (org/checkOrderRec, 寄件员): {bill: {empCode, empName}}
//   venus-real-names.json  the bills whose sender is real-name checked (mall/order/getOrderMessage): [bill, …]
//   and ScanClientRoute's scans.jsonl, users.json, sites.json: a bill's picker (org/checkPickRec, 揽件员) is the user of
//   its latest uploaded receipt scan; its destination (sort/getTargetSite) the EndCode of its latest scan naming one
// A key, site or bill not in the store is answered {status:false, statusCode:"400"}.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class VenusRoute : IRoute
    {
        private const string PrivateKey = "<RSAKeyValue><Modulus>4WzL+BYIFUN3pZ7O/7gNUdzXIEm5XC100/BgirfjAluvV0glJEeeM6zjVsyZ0Xe9VZnCH+sP640zyfaIBFllwAx2Uru/ekjOvjo+O6uUqUY7JJ2hEOstiyzMUp8e8GMs02e9aKEKbrA9Vh7rexIpIoOHLgrmRKTkfgsVtGBLK3c=</Modulus><Exponent>AQAB</Exponent><P>+uar993EurLqmW4V8cZzQnK17+svRe4N4W6ttXn3I8CjgcT2PnelFkCRgN8LmzSmEmwgqd3P5efk+wtB4lxXUw==</P><Q>5gGVizywRpzN0apIU8HYcyNOFg9o2ZrZJcwGukEmR6EH7j2FPLfqqUhWGruG8AX7NmS4c9njIILwBXzwDVAKzQ==</Q><DP>v4bOx4u23X4ur6jlf4ap/ZNrZxX1JECwv+GpINtV2Sj4p9sezliu4OmxKNsbFQN/sphv5ru4NBxtI2ZYiN9MmQ==</DP><DQ>2QVToh4wQWBAv30JY6Y64mDElAIUL4ZxL72z91fzk5B4mC2KIwFyNCohvHWG28D5CJi+heln6kxBxxvcsOL+XQ==</DQ><InverseQ>iJb4y7yQRXoiDXHD9hPbgg9LL8alKQIM5D6offerewDUEE1kunZdHOPI11ckIPF0docaePh2dO8fK4V1SfDOpg==</InverseQ><D>XUGNAAzdOy62CKYyLEgP+pXJyWm2bRPBCQygY8K+/vK/DvShqOiX4fjb88Sgva8zfH4neNzdsSyxCBQdIO96z7llBGrSmeSB//06ROU6qFp2dY1HKSHV8rI4E6C3Q0ePm/E4O3M1oJUjj7RzfD6V3JBVbbzRTxyoZ+4drKC6j8E=</D></RSAKeyValue>";
        private static readonly object _lock = new object();

        private static readonly string[] MenuFlags =
        {
            "TBL_RECEIPT_SITE", "SITE_WAITING_FOR_BRUSH_THE_TICKET", "SITE_STOCKOUT", "WAITING_FOR_BRUSH_THE_TICKET_SITE",
            "SITE_SCAN", "SITE_SEND", "SITE_COME", "CRAZY_SITE_COME", "SITE_DELIVERY", "PIGEONHOLE", "TABLET_SITE_STORE",
            "TABLET_SITE_UNLOADING", "CENTER_SEND", "CENTER_SEND_SITE", "CENTER_UNLOAD_SEND", "CENTER_COME", "CRAZY_CENTER_COME",
            "CENTER_BACKFLOW", "CENTER_SEND_BILL_RELEASE", "RECEIPT_SEND", "COME_SEND", "COME_DISPATCH", "SCAN_BACK",
            "AUTOMATIC_EXTREACTION", "SCAN_SITE_FREEZE_RECIP", "SCAN_SITE_FREEZE_COME_SEND", "SCAN_SORTING",
        };

        public bool Handle(HttpListenerContext ctx, string body)
        {
            var path = ctx.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            var query = ctx.Request.QueryString;
            if (path.StartsWith("venus/"))
            {
                // The pages the seeded tool addresses open.
                var entry = Load("venus-dict.json", SeedDict).Children<JProperty>()
                    .FirstOrDefault(p => ((string)p.Value["remark"] ?? "").Contains("/" + path));
                if (entry == null) return false;
                Host.Reply(ctx, "<html><body><h1>" + WebUtility.HtmlEncode((string)entry.Value["dataName"]) + "</h1><p>"
                    + WebUtility.HtmlEncode(ctx.Request.Url.ToString()) + "</p></body></html>", "text/html");
                return true;
            }
            if (!path.StartsWith("api/v1/")) return false;
            JObject req;
            try { req = JObject.Parse(body); } catch (JsonException) { req = new JObject(); }
            var bill = ((string)req["billCode"] ?? query["billCode"] ?? "").Trim();
            Func<JToken> answer;
            switch (path.Substring("api/v1/".Length))
            {
                case "mobile/sys_dict_sel":
                    answer = () => Load("venus-dict.json", SeedDict)[query["dataKey"] ?? ""];
                    break;
                case "new_app/menu/system_menus/list":
                    answer = () => Load("venus-menus.json", SeedMenus)[query["siteCode"] ?? ""] is JObject menus
                        ? new JObject { ["menus"] = menus, ["siteCode"] = query["siteCode"] } : null;
                    break;
                case "mobile/jnoc/configure":
                    answer = () => ((Load("venus-special-config.json", () => new JObject())[(string)req["siteCode"] ?? ""] as JArray)
                        ?.Any(t => (int)t == (int?)req["checkType"]) == true).ToString().ToLowerInvariant();
                    break;
                case "mobile/org/checkpickrec":
                    answer = () => Scans(bill).LastOrDefault(b => (int?)b["Kind"] == ReceiptKind && !string.IsNullOrEmpty((string)b["UserCode"])) is JToken rec
                        ? new JObject { ["billCode"] = bill, ["disorsenManCode"] = rec["UserCode"], ["dispatchOrSendMan"] = Named("users.json", "UserCode", (string)rec["UserCode"], "Name"), ["isArrearage"] = false }
                        : null;
                    break;
                case "mobile/org/checkorderrec":
                    answer = () => Load("venus-orders.json", () => new JObject())[bill] is JObject order
                        ? new JObject { ["billCode"] = bill, ["empCode"] = order["empCode"], ["empName"] = order["empName"], ["isArrearage"] = false } : null;
                    break;
                case "mobile/sort/gettargetsite":
                    answer = () => Scans(bill).Select(b => ((string)b["EndCode"] ?? "").Trim()).LastOrDefault(c => c.Length > 0) is string end
                        ? new JObject { ["siteCode"] = end, ["siteName"] = Named("sites.json", "Code", end, "Name") } : null;
                    break;
                case "mall/order/getordermessage":
                    answer = () => bill.Length == 0 ? null
                        : new JObject { ["billCode"] = bill, ["realName"] = Load("venus-real-names.json", () => new JArray()).Any(b => (string)b == bill) };
                    break;
                default:
                    return false;
            }
            if (!TokenValid(ctx.Request.Headers["token"]))
            {
                Answer(ctx, false, "403", "权限认证失败", null);
                return true;
            }
            var found = answer();
            if (found == null) Answer(ctx, false, "400", "没有数据", null);
            else Answer(ctx, true, "200", "请求成功", found);
            return true;
        }

        /// <summary>ScanKinds.Receipt.</summary>
        private const int ReceiptKind = 1;

        /// <summary>The bill's uploaded scans (ScanClientRoute's scans.jsonl), oldest first.</summary>
        private static JToken[] Scans(string billCode)
        {
            var file = Path.Combine(Host.DataDir, "ScanClient", "scans.jsonl");
            string[] lines;
            lock (_lock) lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            return lines.Where(l => l.Trim().Length > 0).Select(l => JObject.Parse(l)["Bill"])
                .Where(b => b != null && string.Equals(((string)b["Code"] ?? "").Trim(), billCode, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>A field of the record with the given code in one of ScanClientRoute's lists (users.json, sites.json).</summary>
        private static string Named(string list, string key, string code, string field)
        {
            var file = Path.Combine(Host.DataDir, "ScanClient", list);
            JToken items;
            lock (_lock) items = File.Exists(file) ? JToken.Parse(File.ReadAllText(file)) : new JArray();
            return (string)items.FirstOrDefault(i => string.Equals((string)i[key], code, StringComparison.OrdinalIgnoreCase))?[field] ?? code;
        }

        /// <summary>The token is the sender's milliseconds (0-999), encrypted with the public key.</summary>
        internal static bool TokenValid(string token)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PrivateKey);
                    var text = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(token ?? ""), false));
                    return int.TryParse(text, out var ms) && ms >= 0 && ms < 1000;
                }
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException)
            {
                return false;
            }
        }

        private static void Answer(HttpListenerContext ctx, bool status, string code, string message, JToken result) =>
            Host.Reply(ctx, new JObject { ["status"] = status, ["statusCode"] = code, ["message"] = message, ["result"] = result ?? JValue.CreateNull() }.ToString(Formatting.None));

        private static JToken SeedDict() => new JObject
        {
            ["TBL_SEARCH_URL"] = Entry("客服电话", "http://127.0.0.1:8765/venus/customer-service"),
            ["TBL_DOWNLOAD_URL"] = Entry("软件下载", "http://127.0.0.1:8765/venus/software-download"),
            ["TBL_EXTRACT_URL"] = Entry("外场验货", "http://127.0.0.1:8765/venus/parcel-verification?deviceKey={1}"),
        };

        private static JObject Entry(string name, string value) => new JObject { ["dataCode"] = "1", ["dataName"] = name, ["remark"] = value };

        private static JToken SeedMenus()
        {
            var menus = new JObject(MenuFlags.Select(f => new JProperty(f, f)));
            return new JObject { ["021001"] = menus, ["021999"] = menus.DeepClone() };
        }

        private static JToken Load(string name, Func<JToken> seed)
        {
            lock (_lock)
            {
                var dir = Path.Combine(Host.DataDir, "ScanClient");
                Directory.CreateDirectory(dir);
                var file = Path.Combine(dir, name);
                if (!File.Exists(file)) File.WriteAllText(file, seed().ToString(Formatting.Indented));
                return JToken.Parse(File.ReadAllText(file));
            }
        }
    }
}
