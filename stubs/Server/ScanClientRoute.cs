// Stand-in for the scan client's back end (DRARELOR.Scan.Client, parts 020/021/023), written from the client's calls.
// The client talks through NewLife ApiHttpClient, which expects {"code":0,"data":...}; the cloud regex call reads
// {"Code":0,"Data":...}. Everything is kept under DataDir/ScanClient:
//   users.json     the users who may sign in (seeded with one user on first start) -> sign-in is a plain stand-in
//   regex.json     the bill-code rules handed to the devices;  basic.json  classes / goods / warm layers
//   sites.json     sites;  devices.json  devices that have logged in (code, secret, token);  config/<device>/<name>.json
//   scans.jsonl    every uploaded scan record, one JSON object per line
//   trucks.json    trucks and trailers by bar code (starTruck/codeInfo);  tail-only-lines.json  lines loaded by trailer alone
//   truck-tasks.jsonl  every loading task confirmed complete (starTruck/complete)
//   plugins.json   the plugins offered (GetPluginManagers);  plugins/<file>  their packages, downloaded by DownLoadPath
//   plugin-operations.jsonl  every plugin download/install the clients report (PluginInstallOperation)
//   truck-lines.json   the lines (trips) leaving this site, by next stop (starTruck/lineInfo; seeded with one)
//   truck-loads.json   every loading task started (starTruck/create), with its operation number and car seal
//   deliver-directions.json  by next stop: its hand-over directions and the destination sites each one takes
//   sort-ports.json    by site: its sort-line lanes (port, next stop, title)   (both seeded for the seeded site and centre)
//   A bill's direction (autoSorting/v1/sort/deliverDirection/bill) or lane (…/deliverDirectionCache/bill) is worked out
//   from its destination, the EndCode of the bill's latest uploaded scan that names one (a receipt scan does): the
//   next stop's direction that takes it; the lane whose next stop is the destination or has a direction that takes it.
// Billing (AcquireTask) answers "in arrears" and the device licence (UTServices/Verify, findDevice, bindDevice,
// bindCheckDevice) always refuses: those checks stay in force.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanClientRoute : IRoute
    {
        private static readonly object _lock = new object();

        private static string Folder
        {
            get
            {
                var dir = Path.Combine(Host.DataDir, "ScanClient");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public bool Handle(HttpListenerContext ctx, string body)
        {
            var path = ctx.Request.Url.AbsolutePath.Trim('/');
            var query = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            var req = Parse(body);
            var lower = path.ToLowerInvariant();
            switch (lower)
            {
                case "config/query":
                    var address = ctx.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
                    // The service list: the web service ("rel") and the scan gateway ("gateway") both live here.
                    Data(ctx, new JObject
                    {
                        ["Services"] = new JArray(
                            new JObject { ["Name"] = "本机服务", ["Kind"] = "rel", ["Address"] = address },
                            new JObject { ["Name"] = "扫描网关", ["Kind"] = "gateway", ["Address"] = address }),
                        ["Rule"] = "",
                    });
                    return true;
                case "user/login":
                    Login(ctx, req);
                    return true;
                case "api/dorbelia/v1/device/loginv2":
                    Data(ctx, DeviceLogin(req));
                    return true;
                case "api/dorbelia/v1/device/config":
                    if (ctx.Request.HttpMethod == "GET") Data(ctx, GetConfig(ctx, query["name"]));
                    else Data(ctx, SetConfig(ctx, (string)req["name"], (string)req["value"]));
                    return true;
                case "api/dorbelia/v1/device/monitorv2":
                    Append("monitor.jsonl", req);
                    Data(ctx, "ok");
                    return true;
                case "api/dorbelia/v1/device/acquiretask":
                    // Billing stand-in: the purchased service is reported unpaid.
                    Data(ctx, JsonConvert.SerializeObject(new { IsArrearage = true, Feature = query["feature"] }));
                    return true;
                case "api/utservices/verify":
                case "api/dorbeliamanage/finddevice":
                case "api/dorbeliamanage/binddevice":
                case "api/dorbelia/v1/device/bindcheckdevice":
                    // Licence stand-in: always refuses.
                    Data(ctx, new JObject { ["status"] = false, ["usable"] = false, ["downGreade"] = false, ["canBind"] = false, ["statusCode"] = "403", ["message"] = "设备未授权" });
                    return true;
                case "api/barcodeconfig/getregexdata":
                    Data(ctx, Load("regex.json", SeedRegex));
                    return true;
                case "drarelorcloud/api/client/getregex":
                    Host.Reply(ctx, new JObject { ["Code"] = 0, ["Data"] = Load("regex.json", SeedRegex) }.ToString(Formatting.None));
                    return true;
                case "api/basicclassgoods/getbasicdatav2":
                    Data(ctx, Load("basic.json", SeedBasic));
                    return true;
                case "api/basesite/getsitebycode":
                    Data(ctx, FindSite(query["PreviewCode"] ?? query["Code"]));
                    return true;
                case "api/userinfo/getuserbycode":
                    Data(ctx, FindUser(query["Code"]));
                    return true;
                case "api/barcodeconfig/getpluginmanagers":
                    Data(ctx, Load("plugins.json", () => new JArray()));
                    return true;
                case "api/barcodeconfig/plugininstalloperation":
                    Append("plugin-operations.jsonl", req);
                    Data(ctx, "OK");
                    return true;
                case "api/common/userfeedback":
                    Append("feedback.jsonl", req);
                    Data(ctx, true);
                    return true;
                case "scan/upload":
                    Data(ctx, Upload(req as JArray ?? new JArray()));
                    return true;
                case "core/v1/work/startruck/isneedonlytruck":
                    Data(ctx, Load("tail-only-lines.json", () => new JArray()).Any(l => (string)l == (string)req["lineNumber"]));
                    return true;
                case "core/v1/work/startruck/codeinfo":
                    Data(ctx, Load("trucks.json", () => new JArray()).FirstOrDefault(t => string.Equals((string)t["truckCode"], query["siteCode"], StringComparison.OrdinalIgnoreCase)));
                    return true;
                case "core/v1/work/startruck/lineinfo":
                    Data(ctx, new JArray(Load("truck-lines.json", SeedLines).Where(l => string.Equals((string)l["destination"], (string)req["nextSiteCode"], StringComparison.OrdinalIgnoreCase))));
                    return true;
                case "core/v1/work/startruck/create":
                    Data(ctx, CreateTruckTask(req));
                    return true;
                case "core/v1/work/startruck/complete":
                    Append("truck-tasks.jsonl", new JObject { ["CompletedAt"] = DateTime.Now, ["Task"] = req });
                    Data(ctx, true);
                    return true;
            }
            if (lower.StartsWith("autosorting/v1/sort/deliverdirection"))
            {
                var site = path.Substring(path.LastIndexOf('/') + 1);
                if (lower == "autosorting/v1/sort/deliverdirection/bill")
                    Venus(ctx, new JArray(DirectionsOf(DestinationOf((string)req["billCode"]), (string)req["nextSiteCode"]).Select(d => Strip(d, "sites"))));
                else if (lower == "autosorting/v1/sort/deliverdirectioncache/bill")
                    Venus(ctx, LaneOf(DestinationOf((string)req["billCode"]), (string)req["siteCode"]));
                else if (lower.StartsWith("autosorting/v1/sort/deliverdirectioncache/"))
                    Venus(ctx, Load("sort-ports.json", SeedSortPorts)[site] ?? new JArray());
                else
                    Venus(ctx, new JArray(Load("deliver-directions.json", SeedDirections)[site]?.Select(d => Strip(d, "sites")) ?? new JObject[0]));
                return true;
            }
            if (lower.StartsWith("plugins/"))
            {
                // A plugin package, as stored under plugins/.
                var file = Path.Combine(Folder, "plugins", Path.GetFileName(path));
                if (!File.Exists(file)) return false;
                Host.Reply(ctx, File.ReadAllBytes(file), "application/zip");
                return true;
            }
            if (lower.StartsWith("api/dorbelia/v1/device/pingv2/"))
            {
                Data(ctx, new JObject { ["Time"] = DateTimeOffset.Now.ToUnixTimeMilliseconds(), ["ServerTime"] = DateTime.Now, ["Commands"] = new JArray() });
                return true;
            }
            if (lower.StartsWith("api/dorbelia/v1/device/reportv2/"))
            {
                Append("reports.jsonl", new JObject { ["path"] = ctx.Request.Url.PathAndQuery, ["data"] = req });
                Data(ctx, "ok");
                return true;
            }
            return false;
        }

        private static JToken Parse(string body)
        {
            if (string.IsNullOrWhiteSpace(body)) return new JObject();
            try { return JToken.Parse(body); } catch (JsonException) { return new JObject(); }
        }

        /// <summary>Answers in the shape NewLife ApiHttpClient reads.</summary>
        private static void Data(HttpListenerContext ctx, JToken data) =>
            Host.Reply(ctx, new JObject { ["code"] = 0, ["data"] = data ?? JValue.CreateNull() }.ToString(Formatting.None));

        /// <summary>Answers in the shape the sort-direction calls read (VenusBaseModel).</summary>
        private static void Venus(HttpListenerContext ctx, JToken result) =>
            Host.Reply(ctx, new JObject { ["status"] = true, ["statusCode"] = "200", ["message"] = "", ["result"] = result ?? JValue.CreateNull() }.ToString(Formatting.None));

        private static void Error(HttpListenerContext ctx, int code, string message) =>
            Host.Reply(ctx, new JObject { ["code"] = code, ["message"] = message, ["data"] = JValue.CreateNull() }.ToString(Formatting.None));

        private static JToken Load(string name, Func<JToken> seed)
        {
            lock (_lock)
            {
                var file = Path.Combine(Folder, name);
                if (!File.Exists(file)) File.WriteAllText(file, seed().ToString(Formatting.Indented));
                return JToken.Parse(File.ReadAllText(file));
            }
        }

        private static void Save(string name, JToken value)
        {
            lock (_lock) File.WriteAllText(Path.Combine(Folder, name), value.ToString(Formatting.Indented));
        }

        private static void Append(string name, JToken value)
        {
            lock (_lock) File.AppendAllText(Path.Combine(Folder, name), value.ToString(Formatting.None) + "\n", Encoding.UTF8);
        }

        #region sign-in and devices

        private static JToken SeedUsers() => new JArray(new JObject
        {
            ["UserCode"] = "10001", ["Pwd"] = "123456", ["UserID"] = 1, ["Name"] = "扫描员", ["NickName"] = "扫描员",
            ["SiteCode"] = "021001", ["SiteID"] = 1, ["SiteName"] = "上海测试网点", ["ProvinceID"] = 31, ["ProvinceName"] = "上海",
            ["CityID"] = 310, ["CityName"] = "上海", ["CenterId"] = 0,
        });

        private static void Login(HttpListenerContext ctx, JToken req)
        {
            var account = (string)req["account"];
            var password = (string)req["password"];
            var user = Load("users.json", SeedUsers).FirstOrDefault(u => string.Equals((string)u["UserCode"], account, StringComparison.OrdinalIgnoreCase));
            if (user == null || (string)user["Pwd"] != password)
            {
                Error(ctx, 401, "工号或密码错误");
                return;
            }
            var answer = (JObject)user.DeepClone();
            answer.Remove("Pwd");
            answer["Status"] = true;
            answer["Token"] = Guid.NewGuid().ToString("N");
            answer["ServerTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Data(ctx, answer);
        }

        private static JToken FindUser(string code)
        {
            var user = Load("users.json", SeedUsers).FirstOrDefault(u => string.Equals((string)u["UserCode"], code, StringComparison.OrdinalIgnoreCase));
            if (user == null) return null;
            return new JObject { ["Code"] = user["UserCode"], ["Name"] = user["Name"], ["SiteCode"] = user["SiteCode"], ["Status"] = 0 };
        }

        /// <summary>Registers the device (by its code, or a new one) and hands out a session token.</summary>
        private static JToken DeviceLogin(JToken req)
        {
            var devices = (JArray)Load("devices.json", () => new JArray());
            var code = (string)req["Code"];
            var device = devices.FirstOrDefault(d => (string)d["Code"] == code && !string.IsNullOrEmpty(code)) as JObject;
            if (device == null)
            {
                device = new JObject
                {
                    ["Code"] = "D" + (devices.Count + 1).ToString("0000"),
                    ["Secret"] = Guid.NewGuid().ToString("N").Substring(0, 16),
                    ["Name"] = (string)req["Device"]?["MachineName"] ?? "扫描终端",
                };
                devices.Add(device);
            }
            device["Token"] = Guid.NewGuid().ToString("N");
            device["LoginTime"] = DateTime.Now;
            Save("devices.json", devices);
            return new JObject { ["Code"] = device["Code"], ["Secret"] = device["Secret"], ["Name"] = device["Name"], ["Token"] = device["Token"] };
        }

        /// <summary>
        /// The client reads its scan settings as "client-hwf" and writes them as "Setting2", "Scan", "DeviceSetting2" or
        /// "config2"; the scale settings as "client-hwf-scale" and writes "Scale". They are one item each here.
        /// </summary>
        private static string ConfigKey(string name)
        {
            switch ((name ?? "").ToLowerInvariant())
            {
                case "setting2":
                case "scan":
                case "devicesetting2":
                case "config2":
                case "client-hwf":
                    return "client-hwf";
                case "scale":
                case "client-hwf-scale":
                    return "client-hwf-scale";
                default:
                    return string.Concat((name ?? "").Split(Path.GetInvalidFileNameChars()));
            }
        }

        private static string ConfigFile(HttpListenerContext ctx, string name)
        {
            var dir = Path.Combine(Folder, "config");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, ConfigKey(name) + ".json");
        }

        private static JToken GetConfig(HttpListenerContext ctx, string name)
        {
            var file = ConfigFile(ctx, name);
            lock (_lock) return File.Exists(file) ? new JValue(File.ReadAllText(file)) : JValue.CreateNull();
        }

        private static JToken SetConfig(HttpListenerContext ctx, string name, string value)
        {
            lock (_lock) File.WriteAllText(ConfigFile(ctx, name), value ?? "");
            return "ok";
        }

        #endregion

        #region data

        private static JToken SeedRegex() => new JArray(
            Rule("Element", "^7[0-9]{11}$"),
            Rule("ElementBag", "^9[0-9]{11}$"),
            Rule("AllRule", "^[0-9]{12,16}$"),
            Rule("BagRule", "^9[0-9]{11}$"),
            Rule("FeePattern", "^F[0-9]{10}$"),
            Rule("TrainFeePattern", "^C[0-9]{8}$"),
            Rule("LoopBagRule", "^L[0-9]{10}$"),
            Rule("CarSignCodeVir", "^V[0-9]{8}$"),
            Rule("OtherWaybillPattern", "^(SF|JD)[0-9]{10,13}$"));

        private static JObject Rule(string name, string content) => new JObject { ["Name"] = name, ["Content"] = content };

        private static JToken SeedBasic() => new JObject
        {
            ["Classes"] = new JArray(Item("R01", "普通班次"), Item("R02", "加急班次")),
            ["Goods"] = new JArray(Item("Z01", "文件"), Item("Z02", "物品")),
            ["WarmLayerTypes"] = new JArray(Item("W01", "常温"), Item("W02", "冷藏")),
        };

        private static JObject Item(string code, string name) => new JObject { ["Code"] = code, ["Name"] = name, ["Value"] = code };

        private static JToken SeedSites() => new JArray(
            new JObject { ["ID"] = 1, ["Code"] = "021001", ["Name"] = "上海测试网点", ["Status"] = 0, ["IsCenter"] = false },
            new JObject { ["ID"] = 2, ["Code"] = "021999", ["Name"] = "上海转运中心", ["Status"] = 0, ["IsCenter"] = true, ["CarSignRequired"] = true });

        private static JToken FindSite(string code) =>
            Load("sites.json", SeedSites).FirstOrDefault(s => string.Equals((string)s["Code"], code, StringComparison.OrdinalIgnoreCase));

        /// <summary>Stores every uploaded record and answers one result per record.</summary>
        private static JToken Upload(JArray bills)
        {
            var results = new JArray();
            foreach (var bill in bills)
            {
                var code = ((string)bill["Code"] ?? "").Trim();
                var ok = code.Length > 0;
                if (ok) Append("scans.jsonl", new JObject { ["ReceivedAt"] = DateTime.Now, ["Bill"] = bill });
                results.Add(new JObject
                {
                    ["Id"] = bill["Id"],
                    ["Code"] = code,
                    ["Kind"] = bill["Kind"],
                    ["Result"] = ok ? "Ok" : "Error",
                    ["Message"] = ok ? "上传成功" : "单号为空",
                });
            }
            return results;
        }

        #endregion

        #region truck loading

        private static JToken SeedLines() => new JArray(new JObject
        {
            ["id"] = "1", ["lineId"] = "L0001", ["lineNumber"] = "021001-021999-01", ["lineName"] = "上海测试网点-上海转运中心",
            ["startSite"] = "021001", ["destination"] = "021999", ["lineTruckType"] = 2,
        });

        /// <summary>Starts a loading task: a new operation number, batch and (virtual) car seal, on the trip asked for or the site's line to the end site.</summary>
        private static JToken CreateTruckTask(JToken req)
        {
            lock (_lock)
            {
                var loads = (JArray)Load("truck-loads.json", () => new JArray());
                var lines = Load("truck-lines.json", SeedLines);
                var line = lines.FirstOrDefault(l => (string)l["lineNumber"] == (string)req["lineNumber"] && !string.IsNullOrEmpty((string)req["lineNumber"]))
                    ?? lines.FirstOrDefault(l => string.Equals((string)l["destination"], (string)req["endSiteCode"], StringComparison.OrdinalIgnoreCase));
                var no = loads.Count + 1;
                var task = new JObject
                {
                    ["loadOperateNo"] = "LT" + DateTime.Now.ToString("yyyyMMdd") + no.ToString("D4"),
                    ["batchNumber"] = DateTime.Now.ToString("yyyyMMdd") + no.ToString("D4"),
                    ["carSign"] = (string)req["signCodes"]?.FirstOrDefault() ?? "V" + no.ToString("D8"),
                    ["firstLoadSite"] = true,
                    ["hasDowngrade"] = false,
                    ["lineId"] = line?["lineId"],
                    ["lineNumber"] = line?["lineNumber"],
                    ["lineName"] = line?["lineName"],
                };
                var stored = (JObject)task.DeepClone();
                stored["StartedAt"] = DateTime.Now;
                stored["Request"] = req;
                loads.Add(stored);
                Save("truck-loads.json", loads);
                return task;
            }
        }

        #endregion

        #region hand-over directions

        private static JToken SeedDirections() => new JObject
        {
            ["021999"] = new JArray(
                new JObject { ["deliverDirectionCode"] = "D01", ["deliverDirection"] = "北京方向", ["bigMark"] = "北京", ["sites"] = new JArray("010001", "010002") },
                new JObject { ["deliverDirectionCode"] = "D02", ["deliverDirection"] = "广州方向", ["bigMark"] = "广州", ["sites"] = new JArray("020001", "020002") }),
        };

        private static JObject Strip(JToken item, params string[] names)
        {
            var copy = (JObject)item.DeepClone();
            foreach (var name in names) copy.Remove(name);
            return copy;
        }

        private static JToken SeedSortPorts() => new JObject
        {
            ["021001"] = new JArray(new JObject { ["id"] = 1, ["sortPort"] = "P01", ["siteCode"] = "021999", ["siteName"] = "上海转运中心", ["title"] = "1号大件导向区" }),
        };

        /// <summary>The bill's destination site: the EndCode of its latest uploaded scan that names one.</summary>
        private static string DestinationOf(string billCode)
        {
            string file;
            lock (_lock)
            {
                file = Path.Combine(Folder, "scans.jsonl");
                if (!File.Exists(file)) return null;
                file = File.ReadAllText(file);
            }
            billCode = (billCode ?? "").Trim();
            return file.Split('\n').Where(l => l.Length > 0).Select(l => JObject.Parse(l)["Bill"])
                .Where(b => string.Equals(((string)b["Code"] ?? "").Trim(), billCode, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty((string)b["EndCode"]))
                .Select(b => ((string)b["EndCode"]).Trim()).LastOrDefault();
        }

        /// <summary>The hand-over directions of the next stop that take the destination.</summary>
        private static List<JToken> DirectionsOf(string destination, string nextSiteCode)
        {
            if (string.IsNullOrEmpty(destination) || string.IsNullOrEmpty(nextSiteCode)) return new List<JToken>();
            return (Load("deliver-directions.json", SeedDirections)[nextSiteCode] ?? new JArray())
                .Where(d => (d["sites"] ?? new JArray()).Any(s => string.Equals((string)s, destination, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        /// <summary>The site's sort-line lane for the destination: the lane to it, or to a next stop with a direction that takes it.</summary>
        private static JToken LaneOf(string destination, string siteCode)
        {
            if (string.IsNullOrEmpty(destination) || string.IsNullOrEmpty(siteCode)) return null;
            var lanes = Load("sort-ports.json", SeedSortPorts)[siteCode] ?? new JArray();
            var lane = lanes.FirstOrDefault(l => string.Equals((string)l["siteCode"], destination, StringComparison.OrdinalIgnoreCase))
                ?? lanes.FirstOrDefault(l => DirectionsOf(destination, (string)l["siteCode"]).Count > 0);
            return lane == null ? null : new JObject { ["sortPort"] = lane["sortPort"], ["siteCode"] = lane["siteCode"], ["siteName"] = lane["siteName"] };
        }

        #endregion
    }
}
