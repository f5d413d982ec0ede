// Stand-in for the cloud file store that 006's receipt pictures go to (PicCloudUrl1, …/CloudStore/servlet/UploadFile):
// stores the posted base64 file under DataDir/cloudstore/<group>/ and answers {status, message, result{group, fileName, url}}.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ShellCloudStoreRoute : IRoute
    {
        private const string Group = "group1";

        /// <summary>The stored file of a "group/fileName" path, or null when the path is not one of the store's.</summary>
        public static string FileOf(string groupAndName)
        {
            var m = Regex.Match(groupAndName ?? "", @"^(\w+)/([\w\-]+\.\w+)$");
            return m.Success ? Path.Combine(Host.DataDir, "cloudstore", m.Groups[1].Value, m.Groups[2].Value) : null;
        }

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.EndsWith("/CloudStore/servlet/UploadFile", StringComparison.OrdinalIgnoreCase)) return false;
            var form = HttpUtility.ParseQueryString(body ?? "");
            string ext = Regex.Replace(form["fileType"] ?? "", @"\W", "");
            byte[] data;
            try { data = Convert.FromBase64String(form["file"] ?? ""); }
            catch (FormatException) { data = new byte[0]; }
            if (data.Length == 0 || ext == "")
            {
                Host.Reply(ctx, new JObject { ["status"] = false, ["message"] = "no file" }.ToString());
                return true;
            }
            string name = Guid.NewGuid().ToString("N") + "." + ext;
            string file = FileOf(Group + "/" + name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
            var result = new JObject
            {
                ["group"] = Group,
                ["fileName"] = name,
                ["url"] = "http://" + ctx.Request.Url.Authority + "/CloudStore/" + Group + "/" + name
            };
            Host.Reply(ctx, new JObject { ["status"] = true, ["message"] = "", ["result"] = result }.ToString());
            return true;
        }
    }
}
