// Stand-in for the settlement server's site accounts that the waybill client's big-goods entry reads (003
// FrmBigGoods.Extra.cs, under its BillUrl setting): BigGoods/SiteBalance?siteCode= answers the stored account
// {SiteName, BalanceMoney, WatchMoney, IsOpen} (an empty answer when the site has none), BigGoods/OpenSite
// (form field siteCode) opens the site's account, adding it with nothing in it when it is not there yet.
// Accounts are kept in <DataDir>/biggoods/accounts.json, keyed by site code.
using System;
using System.IO;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class WayBillSiteAccountRoute : IRoute
    {
        private static readonly object Sync = new object();

        private static string StorePath => Path.Combine(Host.DataDir, "biggoods", "accounts.json");

        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path.EndsWith("/BigGoods/SiteBalance", StringComparison.OrdinalIgnoreCase))
            {
                string siteCode = ctx.Request.QueryString["siteCode"] ?? "";
                lock (Sync)
                {
                    JToken account = Load()[siteCode];
                    Host.Reply(ctx, account == null ? "" : account.ToString(Formatting.None));
                }
                return true;
            }
            if (path.EndsWith("/BigGoods/OpenSite", StringComparison.OrdinalIgnoreCase))
            {
                string siteCode = HttpUtility.ParseQueryString(body ?? "")["siteCode"] ?? "";
                if (siteCode.Length == 0)
                {
                    Host.Reply(ctx, "开户失败：没有网点编号", "text/plain; charset=utf-8");
                    return true;
                }
                lock (Sync)
                {
                    JObject accounts = Load();
                    JObject account = accounts[siteCode] as JObject;
                    if (account == null)
                    {
                        account = new JObject { ["SiteName"] = siteCode, ["BalanceMoney"] = 0m, ["WatchMoney"] = 0m };
                        accounts[siteCode] = account;
                    }
                    account["IsOpen"] = true;
                    Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
                    File.WriteAllText(StorePath, accounts.ToString());
                }
                Host.Reply(ctx, "开户成功", "text/plain; charset=utf-8");
                return true;
            }
            return false;
        }

        private static JObject Load()
        {
            return File.Exists(StorePath) ? JObject.Parse(File.ReadAllText(StorePath)) : new JObject();
        }
    }
}
