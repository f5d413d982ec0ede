// Stand-in for the weighbridge interface (/loadometer/*) that 024's LoadometerService posts to (form fields data, data_digest,
// msg_type, source_type; answers ResponseResult {StatusCode, Status, Message, Result}):
// - checkActualPosition: the truck is on site when it is one of the trucks kept in DataDir/sync/drarelor_truck.json;
// - addtare: the tare record (data) of one of those trucks is kept in DataDir/loadometer/tares.json; other trucks are refused.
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
                    }
                    Reply(ctx, true, "");
                    return true;
            }
            return false;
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
