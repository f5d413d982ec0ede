// Stand-in for the scan client's comprehensive check (checkApi/comprehensiveCheck, CommonCheckService), written from
// the client's calls. The client posts a list of {Id, Code, Kind, LinkCode, Weight, ScanSiteCode, Remark, checkTypes}
// before it queues a scan, and reads {Code, Message, Data:[{id, result, kind, code, message, voice}]}, where result
// is a ResultKinds name: "PassType" lets the scan through, "BloodRedType" refuses it. Worked out from the stand-in's
// store under DataDir/ScanClient:
//   intercepts.json  the bills the back office has stopped: [{"billCode":..., "reason":...}]  -> refused at every scan
//   scans.jsonl      the uploaded scans (ScanClientRoute): a bill with a 签收 (Sign) scan is refused when the
//                    request asks for the sign check (check type 4) or names no check types (every check)
// Any other bill, known or not, passes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanCheckRoute : IRoute
    {
        /// <summary>The sign check (BusinessCheckTypeEnum.QianShou).</summary>
        private const int SignCheck = 4;
        /// <summary>ScanKinds.Sign.</summary>
        private const int SignKind = 5;

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.Trim('/').Equals("checkApi/comprehensiveCheck", StringComparison.OrdinalIgnoreCase)) return false;
            var items = string.IsNullOrEmpty(body) ? new JArray() : JArray.Parse(body);
            var folder = Path.Combine(Host.DataDir, "ScanClient");
            var intercepts = ReadArray(Path.Combine(folder, "intercepts.json"));
            var signed = new HashSet<string>(ReadLines(Path.Combine(folder, "scans.jsonl"))
                .Select(l => l["Bill"]).Where(b => b != null && (int?)b["Kind"] == SignKind)
                .Select(b => ((string)b["Code"] ?? "").Trim()), StringComparer.OrdinalIgnoreCase);
            var results = new JArray();
            foreach (var item in items)
            {
                var code = ((string)item["Code"] ?? "").Trim();
                var types = (item["checkTypes"] as JArray)?.Select(t => (int)t).ToList() ?? new List<int>();
                var stop = intercepts.FirstOrDefault(i => string.Equals(((string)i["billCode"] ?? "").Trim(), code, StringComparison.OrdinalIgnoreCase));
                string result = "PassType", message = "", voice = null;
                if (stop != null)
                {
                    result = "BloodRedType";
                    message = "拦截件：" + ((string)stop["reason"] ?? "");
                    voice = "拦截件";
                }
                else if ((types.Count == 0 || types.Contains(SignCheck)) && signed.Contains(code))
                {
                    result = "BloodRedType";
                    message = "已签收，不能再操作";
                    voice = "已签收";
                }
                results.Add(new JObject { ["id"] = item["Id"], ["result"] = result, ["kind"] = (string)item["Kind"], ["code"] = code, ["message"] = message, ["voice"] = voice });
            }
            Host.Reply(ctx, new JObject { ["Code"] = 0, ["Message"] = "", ["Data"] = results }.ToString(Formatting.None));
            return true;
        }

        private static JArray ReadArray(string file)
        {
            try { return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray(); }
            catch (IOException) { return new JArray(); }
        }

        /// <summary>The lines of a JSON-lines file; a line still being appended is skipped.</summary>
        private static IEnumerable<JToken> ReadLines(string file)
        {
            string[] lines;
            try { lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0]; }
            catch (IOException) { yield break; }
            foreach (var line in lines)
            {
                JToken value = null;
                try { if (line.Trim().Length > 0) value = JToken.Parse(line); } catch (JsonException) { }
                if (value != null) yield return value;
            }
        }
    }
}
