// Stand-in for the user centre's module permissions that the framework's ClientCache.GetUserPermissionList asks for
// (…/UserCenterV42/PermissionService.ashx, function GetUserPermissionList, form field userId): the modules the back
// office gave that user, kept in the store as DataDir/usercenter/modules.json ({"<user id>": [BaseModule rows:
// Code, FullName, FormName, AssemblyName, PermissionItemCode, Enabled, DeletionStateCode, SortCode]}); none for any
// other user. (UserCenterRoute answers the user centre's other pages; this route is tried before it.)
using System;
using System.IO;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class TelmeRenModuleRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.EndsWith("/UserCenterV42/PermissionService.ashx", StringComparison.OrdinalIgnoreCase)) return false;
            var form = HttpUtility.ParseQueryString(body ?? "");
            if (!string.Equals(form["function"], "GetUserPermissionList", StringComparison.OrdinalIgnoreCase)) return false;
            string file = Path.Combine(Host.DataDir, "usercenter", "modules.json");
            var modules = File.Exists(file) ? JObject.Parse(File.ReadAllText(file))[form["userId"] ?? ""] as JArray : null;
            Host.Reply(ctx, (modules ?? new JArray()).ToString(Formatting.None));
            return true;
        }
    }
}
