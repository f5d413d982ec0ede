// Stand-in for the image-bill back end of the waybill client (003), written from its calls: the bill-picture upload's
// OrderSDK posts (msg_type PictureUnique, PictureUpload) keep each picture record under DataDir/waybill/imagebills/<bill>.json;
// the image-bill entry's GET_PIC hands out, and locks to the asking user, the stored pictures of the asked time window whose
// bill the PDA interface has not received yet; PIC_LOCK/PIC_UNLOCK set and clear those locks; GetPicBySign?data={..."PATH"...}
// answers the picture file that the cloud store (ShellCloudStoreRoute) holds under that path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class WayBillImageBillRoute : IRoute
    {
        private static readonly object Sync = new object();

        private static string Dir
        {
            get { string d = Path.Combine(Host.DataDir, "waybill", "imagebills"); Directory.CreateDirectory(d); return d; }
        }

        private static string FileOf(string billCode) => Path.Combine(Dir, Regex.Replace(billCode ?? "", @"[^\w\-]", "_") + ".json");

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (ctx.Request.Url.AbsolutePath.EndsWith("/GetPicBySign", StringComparison.OrdinalIgnoreCase))
                return ServePicture(ctx);
            string msgType = ctx.Request.Headers["msg_type"];
            if (string.IsNullOrEmpty(msgType)) return false;
            switch (msgType)
            {
                case "PictureUnique":
                {
                    string code = (string)JObject.Parse(body)["BILL_CODE"];
                    bool known = File.Exists(FileOf(code));
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { state = !known, Message = known ? "请求成功！图片已存在" : "请求成功！" }));
                    return true;
                }
                case "PictureUpload":
                {
                    JObject picture = JObject.Parse(body);
                    string code = (string)picture["BILL_CODE"];
                    if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace((string)picture["PICTURE_PATH"]))
                    {
                        Host.Reply(ctx, JsonConvert.SerializeObject(new { state = false, Message = "缺少单号或图片" }));
                        return true;
                    }
                    lock (Sync) File.WriteAllText(FileOf(code), picture.ToString(Formatting.None));
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { state = true, Message = "请求成功！" }));
                    return true;
                }
                case "GET_PIC":
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true, data = TakeBills(JObject.Parse(body)) }));
                    return true;
                case "PIC_LOCK":
                case "PIC_UNLOCK":
                {
                    JObject request = JObject.Parse(body);
                    string lockName = msgType == "PIC_LOCK" ? (string)request["lockName"] : null;
                    lock (Sync)
                    {
                        foreach (string code in (request["billCodes"] as JArray ?? new JArray()).Select(t => (string)t))
                        {
                            string file = FileOf(code);
                            if (!File.Exists(file)) continue;
                            JObject picture = JObject.Parse(File.ReadAllText(file));
                            picture["lockName"] = lockName;
                            File.WriteAllText(file, picture.ToString(Formatting.None));
                        }
                    }
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { status = true }));
                    return true;
                }
            }
            return false;
        }

        /// <summary>Up to pageCount stored pictures scanned in [beginTime, endTime], not yet received as bills and not
        /// locked by another user, numbered rn 1.. and locked to the asking user.</summary>
        private static List<object> TakeBills(JObject request)
        {
            DateTime begin = DateTime.Parse((string)request["beginTime"], CultureInfo.InvariantCulture);
            DateTime end = DateTime.Parse((string)request["endTime"], CultureInfo.InvariantCulture);
            int pageCount = (int?)request["pageCount"] ?? 0;
            string lockName = (string)request["lockName"];
            var rows = new List<object>();
            lock (Sync)
            {
                var pictures = Directory.GetFiles(Dir, "*.json").Select(f => JObject.Parse(File.ReadAllText(f)))
                    .Where(p => (DateTime)p["SCAN_DATE"] >= begin && (DateTime)p["SCAN_DATE"] <= end)
                    .Where(p => !PdaBillStore.Exists((string)p["BILL_CODE"]))
                    .Where(p => string.IsNullOrEmpty((string)p["lockName"]) || (string)p["lockName"] == lockName)
                    .OrderBy(p => (DateTime)p["SCAN_DATE"]).Take(pageCount);
                foreach (JObject picture in pictures.ToList())
                {
                    picture["lockName"] = lockName;
                    string code = (string)picture["BILL_CODE"];
                    File.WriteAllText(FileOf(code), picture.ToString(Formatting.None));
                    string path = (string)picture["PICTURE_PATH"];
                    rows.Add(new { billCode = code, rn = rows.Count + 1, url = path, showUrl = path });
                }
            }
            return rows;
        }

        /// <summary>The cloud-store file named by the PATH of the data parameter (a URL ending in …/CloudStore/group/file).</summary>
        private static bool ServePicture(HttpListenerContext ctx)
        {
            string data = HttpUtility.ParseQueryString(ctx.Request.Url.Query)["data"] ?? "";
            string path = "";
            try { path = (string)JObject.Parse(data)["PATH"] ?? ""; }
            catch (JsonException) { }
            var m = Regex.Match(path, @"CloudStore/(\w+/[\w\-]+\.\w+)$");
            string file = m.Success ? ShellCloudStoreRoute.FileOf(m.Groups[1].Value) : null;
            if (file == null || !File.Exists(file))
            {
                Host.Reply(ctx, "no picture", "text/plain", 404);
                return true;
            }
            Host.Reply(ctx, File.ReadAllBytes(file), "image/" + Path.GetExtension(file).TrimStart('.'));
            return true;
        }
    }
}
