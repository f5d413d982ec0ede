// Stand-in for the company's JSON interfaces reached through OrderSDK's OrderRequest.Send (header msg_type):
// bill lookup, traces, SMS subscriptions, record status and the big-goods code check, all answered from what the PDA
// interface stored; the look-up of a person by phone finds none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class OrderSdkRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            string msgType = ctx.Request.Headers["msg_type"];
            if (string.IsNullOrEmpty(msgType)) return false;
            JToken request;
            try { request = JToken.Parse(string.IsNullOrWhiteSpace(body) ? "null" : body); }
            catch (JsonException) { request = new JValue(body); }
            switch (msgType)
            {
                case "GET_BILL_INFO":
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true, data = BillInfo(BillCodes(request)) }));
                    return true;
                case "TRACES":
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true, data = JsonConvert.SerializeObject(Traces(BillCodes(request))) }));
                    return true;
                case "QUERY_RECORD_STATUS":
                    // status 0: no record of the bill yet; 1: the bill has been received.
                    Host.Reply(ctx, JsonConvert.SerializeObject(new
                    {
                        status = "true", statusCode = "SUCCESS", message = "",
                        result = BillCodes(request).Select(c => new { billCode = c, status = PdaBillStore.Exists(c) ? "1" : "0" }).ToList()
                    }));
                    return true;
                case "GET_BIG_GOODS_INFO":
                    // the big-goods entry's check that a bill code is not on the server yet: data names the known ones
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true, data = BillCodes(request).Where(PdaBillStore.Exists).ToList() }));
                    return true;
                case "SUB":
                    Host.Reply(ctx, Subscribe(request));
                    return true;
                case "QUERY_USER_INFO":
                    // the entry window's look-up of a sender/receiver by phone: the stand-in keeps no such directory
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = false, statusCode = "NOT_FOUND_DATA", message = "未查到用户的信息" }));
                    return true;
            }
            return false; // another area's message type (e.g. the reminders' order count)
        }

        /// <summary>Bill codes of a request: a JSON array of codes, or an object with billCodes/data.</summary>
        private static List<string> BillCodes(JToken request)
        {
            JToken codes = request;
            if (request is JObject o) codes = o["billCodes"] ?? o["data"] ?? o["billCode"];
            if (codes is JArray a) return a.Select(t => t.ToString().Trim()).ToList();
            return codes == null ? new List<string>() : new List<string> { codes.ToString().Trim() };
        }

        private static List<Dictionary<string, string>> BillInfo(List<string> codes)
        {
            var rows = new List<Dictionary<string, string>>();
            foreach (string code in codes)
            {
                var r = PdaBillStore.Get(code);
                if (r == null) continue;
                rows.Add(new Dictionary<string, string>
                {
                    { "BILL_CODE", code },
                    { "SEND_MAN", Field(r, "FR") }, { "SEND_PHONE", Field(r, "FN") }, { "SEND_ADDRESS", Field(r, "FA") },
                    { "RECEIVE_MAN", Field(r, "RR") }, { "RECEIVE_PHONE", Field(r, "RN") }, { "RECEIVE_ADDRESS", Field(r, "RA") },
                    { "LOAD_DESTINATION", Field(r, "RD") }, { "FEE_WEIGHT", Field(r, "WG") }, { "GOODS_NAME", Field(r, "WT") }
                });
            }
            return rows;
        }

        /// <summary>A received bill's receipt by the site that uploaded it, and a 签收 trace once the PDA interface holds its receipt.</summary>
        private static List<object> Traces(List<string> codes)
        {
            var list = new List<object>();
            foreach (string code in codes)
            {
                var r = PdaBillStore.Get(code);
                bool signed = PdaSignStore.GetSign(code) != null;
                if (r == null && !signed) continue;
                var traces = new List<object>();
                if (r != null) traces.Add(new { scanType = "收件", scanSite = Field(r, "FI"), scanDate = Field(r, "FS"), scanMan = Field(r, "CR") });
                if (signed) traces.Add(new { scanType = "签收", scanSite = "", scanDate = "", scanMan = "" });
                list.Add(new { billCode = code, traces });
            }
            return list;
        }

        /// <summary>Stores each subscription under DataDir/sms and answers one entry per subscription.</summary>
        private static string Subscribe(JToken request)
        {
            string dir = Path.Combine(Host.DataDir, "sms");
            Directory.CreateDirectory(dir);
            var answer = new JArray();
            foreach (JToken item in request as JArray ?? new JArray())
            {
                string code = (string)item["billCode"] ?? "";
                File.AppendAllText(Path.Combine(dir, System.Text.RegularExpressions.Regex.Replace(code, @"[^\w\-]", "_") + ".json"), item.ToString(Formatting.None) + Environment.NewLine);
                answer.Add(new JObject { ["title"] = code, ["label"] = (string)item["pushCategory"], ["isEnabled"] = true });
            }
            return answer.ToString(Formatting.None);
        }

        private static string Field(Dictionary<string, string> r, string key) => r.TryGetValue(key, out string v) ? v : "";
    }
}
