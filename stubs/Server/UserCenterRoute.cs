// Stand-in for the company's user center pages (…/UserCenterV42/*.ashx): server time, sign-in and sign-out
// (a plain stand-in that accepts any named user), areas and system parameters kept in the store, and the SMS
// verification codes (MobileService.ashx: no SMS is sent; the code is kept in usercenter/mobilecodes.json, where a
// run or test reads it).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class UserCenterRoute : IRoute
    {
        private static readonly object Gate = new object();

        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            int i = path.IndexOf("/UserCenterV42/", StringComparison.OrdinalIgnoreCase);
            if (i < 0 || !path.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase)) return false;
            string page = Path.GetFileNameWithoutExtension(path.Substring(i + 15));
            NameValueCollection args = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            NameValueCollection form = HttpUtility.ParseQueryString(body ?? "");
            foreach (string key in form.AllKeys.Where(k => k != null)) args[key] = form[key];
            string function = args["function"] ?? args["Function"] ?? "";
            switch (page.ToLowerInvariant() + "/" + function.ToLowerInvariant())
            {
                case "logonservice/getserverdatetime":
                    Host.Reply(ctx, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "text/plain");
                    return true;
                case "logonservice/userlogon":
                case "logonservice/logon":
                    // Plain sign-in stand-in: any user that names itself is signed in.
                    string user = args["userName"] ?? args["code"] ?? "";
                    if (user.Length == 0) { Host.Reply(ctx, JsonConvert.SerializeObject(new { StatusCode = "UserNotFound" })); return true; }
                    Host.Reply(ctx, JsonConvert.SerializeObject(new { StatusCode = "OK", UserInfo = new { Code = user, UserName = user, RealName = user, OpenId = Guid.NewGuid().ToString("N") } }));
                    return true;
                case "logonservice/signout":
                    Host.Reply(ctx, "true", "text/plain");
                    return true;
                case "areaservice/getprovincelist":
                    Host.Reply(ctx, JsonConvert.SerializeObject(Areas().Where(a => string.IsNullOrEmpty((string)a["ParentId"]) || (string)a["ParentId"] == "0")));
                    return true;
                case "areaservice/getlistbyparent":
                    Host.Reply(ctx, JsonConvert.SerializeObject(Areas().Where(a => (string)a["ParentId"] == args["ParentId"])));
                    return true;
                case "parameterservice/getparameter":
                    Host.Reply(ctx, Parameters().TryGetValue(ParameterKey(args), out string value) ? value : "", "text/plain");
                    return true;
                case "parameterservice/setparameter":
                    lock (Gate)
                    {
                        var all = Parameters();
                        all[ParameterKey(args)] = args["parameterContent"] ?? "";
                        File.WriteAllText(StoreFile("parameters.json"), JsonConvert.SerializeObject(all));
                    }
                    Host.Reply(ctx, "true", "text/plain");
                    return true;
                case "mobileservice/getverificationcode":
                    string mobile = (args["mobile"] ?? "").Trim();
                    if (mobile.Length == 0) { Host.Reply(ctx, "false", "text/plain"); return true; }
                    lock (Gate)
                    {
                        var codes = MobileCodes();
                        codes[mobile] = new Random().Next(0, 1000000).ToString("000000");
                        File.WriteAllText(StoreFile("mobilecodes.json"), JsonConvert.SerializeObject(codes));
                    }
                    Host.Reply(ctx, "true", "text/plain");
                    return true;
                case "mobileservice/validateverificationcode":
                    lock (Gate)
                    {
                        var codes = MobileCodes();
                        string key = (args["mobile"] ?? "").Trim();
                        bool valid = codes.TryGetValue(key, out string sent) && sent == (args["code"] ?? "").Trim();
                        if (valid)
                        {
                            codes.Remove(key);
                            File.WriteAllText(StoreFile("mobilecodes.json"), JsonConvert.SerializeObject(codes));
                        }
                        Host.Reply(ctx, valid ? "true" : "false", "text/plain");
                    }
                    return true;
            }
            Host.Reply(ctx, "unknown function " + function, "text/plain", 404);
            return true;
        }

        private static string StoreFile(string name)
        {
            string dir = Path.Combine(Host.DataDir, "usercenter");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>The areas kept in the store (usercenter/BaseArea.json: a JSON array of {Id, ParentId, FullName, …}).</summary>
        private static List<JObject> Areas()
        {
            string file = StoreFile("BaseArea.json");
            lock (Gate) return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).OfType<JObject>().ToList() : new List<JObject>();
        }

        private static Dictionary<string, string> Parameters()
        {
            string file = StoreFile("parameters.json");
            lock (Gate) return File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        /// <summary>The verification codes last given out, by mobile number.</summary>
        private static Dictionary<string, string> MobileCodes()
        {
            string file = StoreFile("mobilecodes.json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        private static string ParameterKey(NameValueCollection args)
        {
            return (args["categoryCode"] ?? "") + "/" + (args["parameterId"] ?? "") + "/" + (args["parameterCode"] ?? "");
        }
    }
}
