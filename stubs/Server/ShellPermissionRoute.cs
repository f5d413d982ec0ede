// Stand-in for the user-permission service that 004's UserPermissionAgent.CheckPermissions asks (EnvConfig
// "CheckPermissions", GET ?key_name=…&user_id=…): answers {"Value": true} when DataDir/permissions.json
// ({"<user id>": ["import_sn", "control_data", …]}) grants the user that key, else {"Value": false}.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ShellPermissionRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.TrimEnd('/').Equals("/CheckPermissions", StringComparison.OrdinalIgnoreCase)) return false;
            string userId = ctx.Request.QueryString["user_id"] ?? "", key = ctx.Request.QueryString["key_name"] ?? "";
            string file = Path.Combine(Host.DataDir, "permissions.json");
            bool granted = false;
            if (File.Exists(file))
            {
                var keys = JObject.Parse(File.ReadAllText(file))[userId] as JArray;
                granted = keys != null && keys.Any(k => string.Equals((string)k, key, StringComparison.OrdinalIgnoreCase));
            }
            Host.Reply(ctx, new JObject { ["Value"] = granted }.ToString());
            return true;
        }
    }
}
