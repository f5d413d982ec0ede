// Stand-in for the weighbridge interface (/loadometer/*) that 024's LoadometerService posts to (form fields data, data_digest,
// msg_type, source_type; answers ResponseResult {StatusCode, Status, Message, Result}):
// - checkActualPosition: the truck is on site when it is one of the trucks kept in DataDir/sync/drarelor_truck.json;
// - addtare: the tare record (data) of one of those trucks is kept in DataDir/loadometer/tares.json and set on the weighing it
//   names (weightId); other trucks are refused;
// - getweightlistbytare: a page of the weighbridge's weighings (DataDir/loadometer/weights.json, WeightDTO rows) in the date window.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class TruckWeightRoute : IRoute
    {
        private static readonly object Gate = new object();

        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            int i = path.IndexOf("/loadometer/", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return false;
            var form = HttpUtility.ParseQueryString(body ?? "");
            JObject data;
            try { data = JObject.Parse(form["data"] ?? "{}"); }
            catch (JsonException) { data = new JObject(); }
            switch (path.Substring(i + 12).ToLowerInvariant())
            {
                case "checkactualposition":
                    bool known = Trucks().Any(t => string.Equals((string)t["TRUCK_NUMBER"], (string)data["truckNumber"], StringComparison.OrdinalIgnoreCase));
                    Reply(ctx, known, known ? "" : "车辆不在本中心");
                    return true;
                case "addtare":
                    if (!Trucks().Any(t => string.Equals((string)t["TRUCK_NUMBER"], (string)data["truckNumber"], StringComparison.OrdinalIgnoreCase)))
                    {
                        Reply(ctx, false, "车辆不在本中心");
                        return true;
                    }
                    lock (Gate)
                    {
                        string file = Path.Combine(Host.DataDir, "loadometer", "tares.json");
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        JArray tares = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
                        tares.Add(data);
                        File.WriteAllText(file, tares.ToString());
                        // the weighing the tare was taken for (weightId) gets its tare and net weight
                        string weightsFile = Path.Combine(Host.DataDir, "loadometer", "weights.json");
                        JArray weights = File.Exists(weightsFile) ? JArray.Parse(File.ReadAllText(weightsFile)) : new JArray();
                        foreach (JObject w in weights.OfType<JObject>().Where(w => (string)w["Id"] == (string)data["weightId"]))
                        {
                            w["TareWeight"] = data["tareWeight"];
                            w["NetWeight"] = ((decimal?)w["GrossWeight"] ?? 0) - ((decimal?)data["tareWeight"] ?? 0);
                        }
                        if (File.Exists(weightsFile)) File.WriteAllText(weightsFile, weights.ToString());
                    }
                    Reply(ctx, true, "");
                    return true;
                case "getweightlistbytare":
                    Host.Reply(ctx, new JObject { ["StatusCode"] = "200", ["Status"] = true, ["Message"] = "", ["Result"] = WeightPage(data) }.ToString(Formatting.None));
                    return true;
            }
            return false;
        }

        /// <summary>One page of the weighings (DataDir/loadometer/weights.json) recorded in the date window, of the center and truck asked.</summary>
        private static JObject WeightPage(JObject data)
        {
            string file = Path.Combine(Host.DataDir, "loadometer", "weights.json");
            DateTime start = DateTime.TryParse((string)data["startDate"], out DateTime s) ? s : DateTime.MinValue;
            DateTime end = DateTime.TryParse((string)data["endDate"], out DateTime e) ? e : DateTime.MaxValue;
            string center = (string)data["centerId"], truck = (string)data["truckNumber"];
            int page = Math.Max(1, (int?)data["currentPage"] ?? 1), size = Math.Max(1, (int?)data["pageSize"] ?? 20);
            var rows = (File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray()).OfType<JObject>()
                .Where(w =>
                {
                    DateTime at = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long?)w["RecordDate"] ?? 0).ToLocalTime();
                    return at >= start && at <= end;
                })
                .Where(w => string.IsNullOrEmpty(center) || (string)w["OwnerCenterId"] == center)
                .Where(w => string.IsNullOrEmpty(truck) || ((string)w["TruckNumber"] ?? "").Contains(truck)).ToList();
            return new JObject
            {
                ["List"] = new JArray(rows.Skip((page - 1) * size).Take(size)), ["CurrentPage"] = page, ["PageSize"] = size,
                ["TotalPage"] = (rows.Count + size - 1) / size, ["StartRow"] = (page - 1) * size + 1, ["EndRow"] = Math.Min(page * size, rows.Count), ["TotalRow"] = rows.Count
            };
        }

        private static JArray Trucks()
        {
            string file = Path.Combine(Host.DataDir, "sync", "drarelor_truck.json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        private static void Reply(HttpListenerContext ctx, bool status, string message)
        {
            Host.Reply(ctx, new JObject { ["StatusCode"] = status ? "200" : "500", ["Status"] = status, ["Message"] = message, ["Result"] = null }.ToString(Formatting.None));
        }
    }
}
