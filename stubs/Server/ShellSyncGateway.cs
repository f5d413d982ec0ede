// Stand-in for the gateway's reference-data sync (cyvavik.synchronous.*) that the shells' Synchronous pulls through 004's
// sync agents: each table's rows are kept in DataDir/sync/<method>.json (a JSON array, published there by the back
// office); getcount counts the rows of a table modified in the window, the table methods return one page of them.
// Rows without a MODIFIEDON field are in every window.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ShellSyncGateway : IGatewayArea
    {
        private const string Prefix = "cyvavik.synchronous.";

        /// <summary>The tables Synchronous counts (its name without "_") and the method that pulls each.</summary>
        internal static readonly Dictionary<string, string> TableMethods = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ItemsFastType", "itemsfasttype" }, { "ItemsGoodsType", "itemsgoodstype" }, { "ItemsDrarelorArea", "itemsztoarea" },
            { "ItemsDrarelorClass", "itemsztoclass" }, { "ItemsProblemType", "itemsproblemtype" }, { "ItemsScanType", "itemsscantype" },
            { "ItemsDRARELORQuoteFeeType", "itemsztoquotefeetype" }, { "SystemParameter", "systemparameter" },
            { "BaseParameter", "baseparameter" }, { "BaseUser", "baseuser" }, { "BASEGOODSPAYMENTSETTING", "basegoodspaymentsetting" },
            { "BASECUSTOMER", "basecustomer" }, { "DRARELORQUOTEPRICE", "ztoquoteprice" }, { "DRARELORQUOTEEXPRESSION", "ztoquoteexpression" },
            { "DRARELORQUOTEAREA", "ztoquotearea" }, { "DRARELORQUOTEAREASUB", "ztoquoteareasub" }, { "BaseOrganize", "baseorganize" },
            { "BaseArea", "basearea" }, { "DRARELORTRUCK", "ztotruck" }, { "ItemsDrarelorCurrencyTransfer", "itemsztocurrencytransfer" },
            { "DRARELORINTERCEPT", "ztowantedbill" }, { "BASEUSERDELETED", "baseuserdeleted" },
            { "DRARELORQUOTEPRICEDELETED", "ztoquotepricedeleted" }, { "DRARELORQUOTEEXPRESSIONDELETED", "ztoquoteexpressiondeleted" },
            { "DRARELORQUOTEAREADELETED", "ztoquoteareadeleted" }, { "DRARELORQUOTEAREASUBDELETED", "ztoquoteareasubdeleted" },
            { "DRARELORPROMISING", "promising" }, { "DRARELORQUOTEMAIN", "syncmainapi" }, { "DRARELORQUOTEMAINDELETE", "syncdeletemainapi" },
            { "DRARELORQUOTEFORMULA", "syncformulaapi" }, { "DRARELORQUOTEFORMULADELETE", "syncdeleteformulaapi" },
            { "DRARELORQUOTEAREAS", "syncareaapi" }, { "DRARELORQUOTEAREASDELETE", "syncdeleteareaapi" },
            { "DRARELORQUOTESUBAREA", "syncsubareaapi" }, { "DRARELORQUOTESUBAREADELETE", "syncdeletesubareaapi" }
        };

        public void Register(Gateway gw)
        {
            gw.On(Prefix + "getcount", d =>
            {
                string method;
                if (!TableMethods.TryGetValue((string)d["TableName"] ?? "", out method)) throw new GatewayException("404", "unknown table " + d["TableName"]);
                return new JObject { ["ResultValue"] = InWindow(method, d).Count.ToString() };
            });
            // DRARELOR_INTERCEPT is pulled by DRARELORWantedBillAgent: served under both request names, from one store.
            gw.On(Prefix + "intercept", d => Page("ztowantedbill", d));
            foreach (string method in TableMethods.Values.Distinct())
            {
                string name = method;
                gw.On(Prefix + name, d => Page(name, d));
            }
        }

        /// <summary>One page (PageIndex from 1, PageSize rows) of the rows in the request's window.</summary>
        private static JToken Page(string method, JToken d)
        {
            int pageIndex = Math.Max(1, Int(d, "PageIndex", "pageNo", "pageIndex") ?? 1);
            int pageSize = Int(d, "PageSize", "pageSize") ?? 800;
            return new JArray(InWindow(method, d).Skip((pageIndex - 1) * pageSize).Take(pageSize));
        }

        /// <summary>The stored rows of a method modified within the request's StartTime..EndTime.</summary>
        private static List<JObject> InWindow(string method, JToken d)
        {
            string file = Path.Combine(Host.DataDir, "sync", method + ".json");
            if (!File.Exists(file)) return new List<JObject>();
            DateTime? start = Time(d, "StartTime", "startTime"), end = Time(d, "EndTime", "endTime");
            return JArray.Parse(File.ReadAllText(file)).OfType<JObject>().Where(row =>
            {
                var modified = row.Properties().FirstOrDefault(p => p.Name.Replace("_", "").Equals("MODIFIEDON", StringComparison.OrdinalIgnoreCase));
                DateTime on;
                if (modified == null || !DateTime.TryParse((string)modified.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out on)) return true;
                return (start == null || on >= start) && (end == null || on <= end);
            }).ToList();
        }

        private static JToken Field(JToken d, params string[] names) =>
            names.Select(n => d?[n]).FirstOrDefault(t => t != null && t.Type != JTokenType.Null);

        private static int? Int(JToken d, params string[] names)
        {
            var t = Field(d, names);
            return t == null ? null : (int)t;
        }

        /// <summary>A window bound: a date, or milliseconds since 1970-01-01 local time (the 2019 quote requests).</summary>
        private static DateTime? Time(JToken d, params string[] names)
        {
            var t = Field(d, names);
            if (t == null) return null;
            if (t.Type == JTokenType.Integer) return new DateTime(1970, 1, 1).AddMilliseconds((long)t);
            DateTime value;
            return DateTime.TryParse((string)t, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : null;
        }
    }
}
