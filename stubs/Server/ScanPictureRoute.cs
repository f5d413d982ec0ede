// Stand-in for the picture services of the scan client's picture upload (PictureUploadProvider, which 008's ElbeZa drives):
// the CDN (/api/v1/uploadStream: the multipart file is kept in DataDir/ScanClient/pictures/ and its address answered),
// the picture record (UploadImageInfoToWebV2: appended to DataDir/ScanClient/pictures.jsonl) and the upload heartbeat
// (UploadFileStatusToWeb: appended to DataDir/ScanClient/picture-heartbeats.jsonl); these two are Venus calls, whose token
// must be VenusRoute's.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanPictureRoute : IRoute
    {
        private static readonly object Lock = new object();

        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path.EndsWith("/api/v1/uploadStream", StringComparison.OrdinalIgnoreCase))
            {
                Host.Reply(ctx, UploadStream(ctx).ToString(Formatting.None));
                return true;
            }
            string log = path.EndsWith("/UploadImageInfoToWebV2", StringComparison.OrdinalIgnoreCase) ? "pictures.jsonl"
                : path.EndsWith("/UploadFileStatusToWeb", StringComparison.OrdinalIgnoreCase) ? "picture-heartbeats.jsonl" : null;
            if (log == null) return false;
            if (!VenusRoute.TokenValid(ctx.Request.Headers["token"]))
            {
                Host.Reply(ctx, new JObject { ["status"] = false, ["message"] = "权限认证失败" }.ToString(Formatting.None));
                return true;
            }
            var record = JObject.Parse(string.IsNullOrEmpty(body) ? "{}" : body);
            bool ok = log != "pictures.jsonl" || (!string.IsNullOrEmpty((string)record["billCode"]) && !string.IsNullOrEmpty((string)record["url"]));
            if (ok) Append(log, record);
            Host.Reply(ctx, new JObject { ["status"] = ok, ["message"] = ok ? "" : "billCode and url are required" }.ToString(Formatting.None));
            return true;
        }

        /// <summary>Keeps the posted "file" part under the name and type the form gives, and answers its address.</summary>
        private static JObject UploadStream(HttpListenerContext ctx)
        {
            string boundary = Regex.Match(ctx.Request.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
            // Latin-1 maps each byte to one char, so positions found in the text are byte positions.
            string text = Encoding.GetEncoding(28591).GetString(Host.RawBody ?? new byte[0]);
            string fileName = null, type = null;
            byte[] data = null;
            foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (head < 0) continue;
                string name = Regex.Match(part.Substring(0, head), "name=\"?([^\";\r\n]+)").Groups[1].Value;
                string value = part.Substring(head + 4, Math.Max(0, part.Length - head - 4 - 2));
                if (name == "type") type = Regex.Replace(value, @"\W", "");
                if (name == "file")
                {
                    fileName = Regex.Replace(Regex.Match(part.Substring(0, head), "filename=\"?([^\";\r\n]+)").Groups[1].Value, @"[^\w\-]", "");
                    data = Encoding.GetEncoding(28591).GetBytes(value);
                }
            }
            if (string.IsNullOrEmpty(fileName) || data == null || data.Length == 0)
                return new JObject { ["status"] = false, ["message"] = "no file" };
            string stored = fileName + "." + (string.IsNullOrEmpty(type) ? "jpg" : type);
            string file = Path.Combine(Host.DataDir, "ScanClient", "pictures", stored);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
            return new JObject
            {
                ["status"] = true,
                ["message"] = "",
                ["result"] = new JObject { ["fileName"] = "http://" + ctx.Request.Url.Authority + "/ScanClient/pictures/" + stored }
            };
        }

        private static void Append(string name, JObject record)
        {
            string file = Path.Combine(Host.DataDir, "ScanClient", name);
            lock (Lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, record.ToString(Formatting.None) + "\n");
            }
        }
    }
}
