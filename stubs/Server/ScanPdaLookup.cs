// Stand-in for the PDA interface's look-ups that the scale-scan forms make before a scan (007 SurfaceInvoke), answered
// from the scale scans uploaded to this stand-in (ScanPdaScan: scan_<table>.json) and the site settlement accounts
// (biggoods/accounts.json, kept by WayBillSiteAccountRoute, keyed by site code):
//   A006 earliest scanning site of a bill <s>: its first scan by another site than the asking one;
//   A037 previous station of a bill and that station's balance: its latest scan by another site;
//   A023 balance of a station <upsitecode>: c = balance, d = 1 when the station has an open account, else 0;
//   A007 site a bill was handed out to, A038 courier it was handed out to, with the courier's balance (courier
//   accounts of ScanThrallRoute), and A011 customer it was handed out to: from the bill-code hand-out records in
//   pda/grants.json ([{"billCode","siteId","siteCode","siteName","userId","userCode","userName","customerId","customerCode","customerName"}]).
// Answers are <Success><d><p><a>id</a><b>code</b><c>name|balance</c><d>balance|open</d></p></d></Success>, or
// <error><reason>…</reason></error> (无数据 where nothing is known).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public abstract class ScanPdaLookup : IPdaOperation
    {
        private static readonly string[] ScanTables = { "scan_balancecome", "scan_sitefee", "scan_haseerec", "scan_haseecome" };

        public abstract string OpType { get; }
        public abstract string Handle(PdaRequest request);

        /// <summary>The uploaded scans of a bill by other sites than the asking one, earliest first.</summary>
        protected static JObject[] ScansByOthers(PdaRequest request)
        {
            string billCode = (PdaRequest.Value(request.Data, "s") ?? "").Trim();
            return ScanTables.SelectMany(ScanStore.All)
                .Where(r => (string)r["BILL_CODE"] == billCode && (string)r["SCAN_SITE_CODE"] != request.SiteCode && !string.IsNullOrEmpty((string)r["SCAN_SITE_CODE"]))
                .OrderBy(r => (string)r["SCAN_DATE"], StringComparer.Ordinal).ToArray();
        }

        /// <summary>The settlement account of a site (null when it has none).</summary>
        protected static JObject Account(string siteCode)
        {
            string file = Path.Combine(Host.DataDir, "biggoods", "accounts.json");
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file))[siteCode ?? ""] as JObject : null;
        }

        protected static decimal Balance(JObject account) => account == null ? 0m : ((decimal?)account["BalanceMoney"] ?? 0m) - ((decimal?)account["WatchMoney"] ?? 0m);

        protected static string Success(params string[] values)
        {
            string p = string.Concat(values.Select((v, i) => "<" + (char)('a' + i) + ">" + SecurityElement.Escape(v ?? "") + "</" + (char)('a' + i) + ">"));
            return "<Success><d><p>" + p + "</p></d></Success>";
        }

        protected static string Error(string reason) => "<error><reason>" + SecurityElement.Escape(reason) + "</reason></error>";

        protected static string Site(JObject scan, string field) => (string)scan[field] ?? "";

        /// <summary>The hand-out record of the bill asked for (null when it has none).</summary>
        protected static JObject Grant(PdaRequest request)
        {
            string billCode = (PdaRequest.Value(request.Data, "s") ?? "").Trim();
            string file = Path.Combine(Host.DataDir, "pda", "grants.json");
            return (File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray()).OfType<JObject>().FirstOrDefault(g => (string)g["billCode"] == billCode);
        }
    }

    public class ScanPdaA006 : ScanPdaLookup
    {
        public override string OpType => "A006";

        public override string Handle(PdaRequest request)
        {
            var first = ScansByOthers(request).FirstOrDefault();
            return first == null ? Error("无数据") : Success(Site(first, "SCAN_SITE_ID"), Site(first, "SCAN_SITE_CODE"), Site(first, "SCAN_SITE"));
        }
    }

    public class ScanPdaA037 : ScanPdaLookup
    {
        public override string OpType => "A037";

        public override string Handle(PdaRequest request)
        {
            var last = ScansByOthers(request).LastOrDefault();
            if (last == null) return Error("无数据");
            string code = Site(last, "SCAN_SITE_CODE");
            return Success(Site(last, "SCAN_SITE_ID"), code, Site(last, "SCAN_SITE"), Balance(Account(code)).ToString(CultureInfo.InvariantCulture));
        }
    }

    public class ScanPdaA023 : ScanPdaLookup
    {
        public override string OpType => "A023";

        public override string Handle(PdaRequest request)
        {
            string code = (PdaRequest.Value(request.Data, "upsitecode") ?? "").Trim();
            if (code.Length == 0) return Error("没有上一站点编号");
            JObject account = Account(code);
            bool open = account != null && (bool?)account["IsOpen"] == true;
            string name = (PdaRequest.Value(request.Data, "upsite") ?? "").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
            return Success(code, name, Balance(account).ToString(CultureInfo.InvariantCulture), open ? "1" : "0");
        }
    }

    public class ScanPdaA007 : ScanPdaLookup
    {
        public override string OpType => "A007";

        public override string Handle(PdaRequest request)
        {
            JObject grant = Grant(request);
            if (grant == null || string.IsNullOrEmpty((string)grant["siteCode"])) return Error("无数据");
            return Success((string)grant["siteId"], (string)grant["siteCode"], (string)grant["siteName"]);
        }
    }

    public class ScanPdaA038 : ScanPdaLookup
    {
        public override string OpType => "A038";

        public override string Handle(PdaRequest request)
        {
            JObject grant = Grant(request);
            if (grant == null) return Error("无数据");
            string file = Path.Combine(Host.DataDir, "thrall", "accounts.json");
            var account = (File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray()).OfType<JObject>()
                .FirstOrDefault(a => (string)a["userCode"] == (string)grant["userCode"]);
            decimal balance = account == null ? 0m : ((decimal?)account["balanceMoney"] ?? 0m) - ((decimal?)account["guardMoney"] ?? 0m);
            return Success((string)grant["userId"], (string)grant["userCode"], (string)grant["userName"], balance.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class ScanPdaA011 : ScanPdaLookup
    {
        public override string OpType => "A011";

        /// <summary>The customer is answered in l, m, n (name, code, id), where the forms read it.</summary>
        public override string Handle(PdaRequest request)
        {
            JObject grant = Grant(request);
            if (grant == null || string.IsNullOrEmpty((string)grant["customerId"])) return Error("无数据");
            return "<Success><d><p><l>" + SecurityElement.Escape((string)grant["customerName"] ?? "") + "</l><m>" + SecurityElement.Escape((string)grant["customerCode"] ?? "")
                + "</m><n>" + SecurityElement.Escape((string)grant["customerId"]) + "</n></p></d></Success>";
        }
    }
}
