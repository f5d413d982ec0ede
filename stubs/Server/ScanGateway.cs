// Stand-in for the back end's client-log, SMS and sync gateway methods that the GatewayAgent (004) calls for the
// scan program (007): device licence check, scan detection log, disable handling, site operation logs, SMS and
// the warn-bill / quote pulls. Everything is kept in JSON files under DataDir/scan.
// The licence server here ALWAYS refuses: a device SN is never authorized ("-2" until its SN is saved, then "0").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanGateway : IGatewayArea
    {
        public void Register(Gateway gw)
        {
            // device licence (equipment authorization)
            gw.On("cyvavik.clientlog.equipmentauthorization", d =>
                Value(ScanStore.Find("authorizationsn", r => (string)r["SnCode"] == (string)d["SnCode"]) == null ? "-2" : "0"));
            gw.On("cyvavik.clientlog.saveauthorizationsn", d =>
            {
                if (ScanStore.Find("authorizationsn", r => (string)r["SnCode"] == (string)d["SnCode"]) == null)
                    ScanStore.Add("authorizationsn", new JObject { ["SnCode"] = d["SnCode"], ["Authorized"] = false, ["SaveTime"] = DateTime.Now });
                return Value("True");
            });
            gw.On("cyvavik.clientlog.queryauthorizationsn", d => Value("False"));
            gw.On("cyvavik.clientlog.scansdkauthorization.query", d => new JObject { ["UserCode"] = d["UserCode"], ["Status"] = 0 });

            // scan detection log
            gw.On("cyvavik.clientlog.insertscandetectionlog", d => { ScanStore.Add("detectionlog", (JObject)d); return Value("True"); });
            gw.On("cyvavik.clientlog.scandetectionlogishaving", d =>
                new JValue(ScanStore.Find("detectionlog", r => (string)r["UserCode"] == (string)d["UserCode"]) != null));

            // disable handling
            gw.On("cyvavik.clientlog.scandisablehandle", d => ScanStore.Find("disablehandle", r => (string)r["UserCode"] == (string)d["UserCode"]));
            gw.On("cyvavik.clientlog.savedisablehandle", d => { ScanStore.Put("disablehandle", "UserCode", (JObject)d); return Value("True"); });
            gw.On("cyvavik.clientlog.savedisableuser", d => { ScanStore.Put("disableuser", "UserCode", (JObject)d); return Value("True"); });

            // province authorization switch
            gw.On("cyvavik.clientlog.queryauthorizationConfig", d => new JArray(ScanStore.All("authorizationconfig")
                .Where(r => string.IsNullOrEmpty((string)d["ProvinceId"]) || (string)r["ProvinceId"] == (string)d["ProvinceId"])));
            gw.On("cyvavik.clientlog.saveauthorizationConfig", d => { ScanStore.Put("authorizationconfig", "ProvinceId", (JObject)d); return Value("True"); });
            gw.On("cyvavik.clientlog.updateauthorizationconfig", d => { ScanStore.Put("authorizationconfig", "ProvinceId", (JObject)d); return Value("True"); });

            // operation logs
            gw.On("cyvavik.clientlog.addsiteoperationlog", d => { ScanStore.Add("siteoperationlog", (JObject)d); return Value("True"); });
            gw.On("cyvavik.clientlog.add", d => { ScanStore.Add("clientlog", (JObject)d); return Value("True"); });

            // SMS: what is sent is kept; the credit is what the store was given less what was sent
            gw.On("sms.send.drarelor", d => SendSms((JObject)d));
            gw.On("sms.send.billcode", d => SendSms((JObject)d));
            gw.On("sms.account.remainingcredit", d =>
            {
                JObject account = ScanStore.Find("smsaccount", r => (string)r["UserCode"] == (string)d["UserCode"]);
                if (account == null) throw new GatewayException("404", "no sms account for " + d["UserCode"]);
                return Value(((int)account["Credit"] - ScanStore.All("smslog").Count(r => (string)r["OpenId"] == (string)d["UserCode"])).ToString());
            });
            gw.On("cyvavik.sms.querysendlog", d => new JArray(ScanStore.All("smslog").Where(r =>
                string.IsNullOrEmpty((string)d["MobileOrBillCode"]) || (string)r["Mobile"] == (string)d["MobileOrBillCode"] || (string)r["BillCode"] == (string)d["MobileOrBillCode"])));

            // sync pulls: the warn bills after the caller's offset
            gw.On("cyvavik.synchronous.warnbill", d => new JArray(ScanStore.All("warnbill")
                .Where(r => (long)r["Offset"] > (long)d["Offset"]).OrderBy(r => (long)r["Offset"]).Take((int)d["Count"])));
        }

        private static JToken SendSms(JObject d)
        {
            if (string.IsNullOrEmpty((string)d["Message"])) throw new GatewayException("400", "Message is empty");
            d["SendTime"] = DateTime.Now;
            ScanStore.Add("smslog", d);
            return Value("True");
        }

        private static JObject Value(string value) => new JObject { ["ResultValue"] = value };
    }

    /// <summary>Collections of JSON records, one file each under DataDir/scan.</summary>
    public static class ScanStore
    {
        private static readonly object Gate = new object();

        private static string FileOf(string name)
        {
            string dir = Path.Combine(Host.DataDir, "scan");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name + ".json");
        }

        public static List<JObject> All(string name)
        {
            lock (Gate)
            {
                string file = FileOf(name);
                return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).Cast<JObject>().ToList() : new List<JObject>();
            }
        }

        public static JObject Find(string name, Func<JObject, bool> match) => All(name).FirstOrDefault(match);

        public static void Add(string name, JObject record)
        {
            lock (Gate)
            {
                var all = All(name);
                all.Add(record);
                File.WriteAllText(FileOf(name), new JArray(all).ToString(Formatting.None));
            }
        }

        /// <summary>Adds the record or replaces the one with the same key field.</summary>
        public static void Put(string name, string key, JObject record)
        {
            lock (Gate)
            {
                var all = All(name).Where(r => (string)r[key] != (string)record[key]).ToList();
                all.Add(record);
                File.WriteAllText(FileOf(name), new JArray(all).ToString(Formatting.None));
            }
        }
    }
}
