// Stand-in for the update server of the scan-side updater (022, DRARELOR.Scan.Update), written from its calls:
//   POST /Update/CheckUpdate  {SoftVersion, VersionMark, ...}  -> {code, data: "{status, statusCode, message, result: VersionEntity}"}
//   GET  /Update/Packages/<file>                               -> the package (zip) published beside the manifest
// It compares the caller's SoftVersion with the version published under DataDir/ScanUpdate and computes the package's MD5.
// Publishing a version: put the zip (its entries are laid over the install folder) and update.json into DataDir/ScanUpdate:
//   {"editionNum": "2.1.6", "package": "2.1.6.zip", "force": false, "updateExplain": "...", "editionMark": "1"}
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class UpdateScanRoute : IRoute
    {
        private static string Folder => Path.Combine(Host.DataDir, "ScanUpdate");

        public bool Handle(HttpListenerContext ctx, string body)
        {
            var path = ctx.Request.Url.AbsolutePath.Trim('/');
            if (path.Equals("Update/CheckUpdate", StringComparison.OrdinalIgnoreCase))
            {
                Host.Reply(ctx, Check(JObject.Parse(string.IsNullOrEmpty(body) ? "{}" : body), ctx.Request.Url.GetLeftPart(UriPartial.Authority)));
                return true;
            }
            if (path.StartsWith("Update/Packages/", StringComparison.OrdinalIgnoreCase))
            {
                var file = Path.Combine(Folder, Path.GetFileName(Uri.UnescapeDataString(path.Substring("Update/Packages/".Length))));
                if (!File.Exists(file)) return false;
                Host.Reply(ctx, File.ReadAllBytes(file), "application/octet-stream");
                return true;
            }
            return false;
        }

        private static string Check(JObject request, string baseUrl)
        {
            var result = new JObject { ["upgrade"] = false, ["force"] = false };
            var manifest = Path.Combine(Folder, "update.json");
            if (File.Exists(manifest))
            {
                var m = JObject.Parse(File.ReadAllText(manifest));
                var published = (string)m["editionNum"];
                var package = Path.Combine(Folder, (string)m["package"]);
                bool newer = !Version.TryParse((string)request["SoftVersion"] ?? "", out var current) || new Version(published) > current;
                result["editionNum"] = published;
                result["editionMark"] = (string)m["editionMark"];
                result["updateExplain"] = (string)m["updateExplain"];
                if (newer && File.Exists(package))
                {
                    result["upgrade"] = true;
                    result["force"] = (bool?)m["force"] ?? false;
                    result["downloadAddress"] = baseUrl + "/Update/Packages/" + Uri.EscapeDataString(Path.GetFileName(package));
                    result["hashcode"] = Md5(package);
                }
            }
            bool upgrade = (bool)result["upgrade"];
            var data = new JObject
            {
                ["status"] = true,
                ["statusCode"] = "200",
                ["message"] = upgrade ? "发现新版本" : "已经是最新版本",
                ["result"] = result
            };
            // code 102: the caller already has the newest version
            return new JObject { ["code"] = upgrade ? 200 : 102, ["data"] = data.ToString(Formatting.None) }.ToString(Formatting.None);
        }

        internal static string Md5(string file)
        {
            using (var md5 = MD5.Create())
            using (var s = File.OpenRead(file))
                return BitConverter.ToString(md5.ComputeHash(s)).Replace("-", "").ToLowerInvariant();
        }
    }
}
