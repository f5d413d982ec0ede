// Stand-in for the weighbridge's weighing upload (/loadometer/addweight) that 024's LoadometerService.AddWeight posts
// (车辆过磅): the weighing (form field data) of one of the trucks kept in DataDir/sync/drarelor_truck.json is kept among
// the weighbridge's weighings, DataDir/loadometer/weights.json (WeightDTO rows, times in milliseconds since 1970, the
// list getweightlistbytare pages for 回皮); other trucks are refused.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class TruckWeighingRoute : IRoute
    {
        private static readonly object Gate = new object();

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.EndsWith("/loadometer/addweight", StringComparison.OrdinalIgnoreCase)) return false;
            JObject data;
            try { data = JObject.Parse(HttpUtility.ParseQueryString(body ?? "")["data"] ?? "{}"); }
            catch (JsonException) { data = new JObject(); }
            string trucksFile = Path.Combine(Host.DataDir, "sync", "drarelor_truck.json");
            var trucks = File.Exists(trucksFile) ? JArray.Parse(File.ReadAllText(trucksFile)) : new JArray();
            bool known = trucks.Any(t => string.Equals((string)t["TRUCK_NUMBER"], (string)data["truckNumber"], StringComparison.OrdinalIgnoreCase));
            if (known)
            {
                DateTime at = DateTime.TryParseExact((string)data["recordDate"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime d) ? d : DateTime.Now;
                long ms = (long)(at.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                var row = new JObject
                {
                    ["Id"] = data["id"], ["TruckId"] = data["truckId"], ["TruckNumber"] = data["truckNumber"], ["OwnerCenterId"] = data["ownerCenterId"],
                    ["OwnerSiteId"] = data["ownerSiteId"], ["WeightType"] = data["weightType"], ["InserType"] = data["inserType"],
                    ["GrossWeight"] = data["grossWeight"], ["TareWeight"] = data["tareWeight"], ["NetWeight"] = data["netWeight"],
                    ["RecordDate"] = ms, ["CreateOn"] = ms, ["RecordSite"] = data["recordSite"], ["RecordSiteId"] = data["recordSiteId"],
                    ["CreateUserId"] = data["createUserId"], ["CreateBy"] = data["createBy"]
                };
                lock (Gate)
                {
                    string file = Path.Combine(Host.DataDir, "loadometer", "weights.json");
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    JArray weights = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
                    weights.Add(row);
                    File.WriteAllText(file, weights.ToString());
                }
            }
            Host.Reply(ctx, new JObject { ["StatusCode"] = known ? "200" : "500", ["Status"] = known, ["Message"] = known ? "" : "车辆不在本中心", ["Result"] = null }.ToString(Formatting.None));
            return true;
        }
    }
}
