// Stand-in for the back-end pages that the web-subsystem shell (002) and TruckWeight (024) call:
// - WebAPIV42/API/Synchronous/GetTopLimitTable: the next rows (at most topLimit, by MODIFIEDON) of a table kept in the
//   store as DataDir/sync/<tablename in lower case>.json (a JSON array of rows, as ShellSyncGateway keeps them; where that
//   file is missing, the file ShellSyncGateway serves the table from), modified after modifiedOn (a row without
//   MODIFIEDON is in every pull, as in ShellSyncGateway);
// - UserCenterV42/PermissionService.ashx IsAuthorizedByUser: true ("denied") when DataDir/permissions.json
//   ({"<user id>": [codes]}) gives the user the asked permission code (e.g. "OA.Deny"), else false.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class TelmeRenRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path.EndsWith("/WebAPIV42/API/Synchronous/GetTopLimitTable", StringComparison.OrdinalIgnoreCase))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(body ?? "");
                Host.Reply(ctx, TopLimitTable(form["tableName"], form["modifiedOn"], form["topLimit"]).ToString(Formatting.None));
                return true;
            }
            if (path.EndsWith("/UserCenterV42/PermissionService.ashx", StringComparison.OrdinalIgnoreCase))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(body ?? "");
                if (!string.Equals(form["function"], "IsAuthorizedByUser", StringComparison.OrdinalIgnoreCase)) return false;
                Host.Reply(ctx, HasPermission(form["userId"], form["permissionCode"]) ? "true" : "false");
                return true;
            }
            return false;
        }

        private static JArray TopLimitTable(string tableName, string modifiedOn, string topLimit)
        {
            string name = Path.GetFileName(tableName ?? "").ToLowerInvariant();
            string file = Path.Combine(Host.DataDir, "sync", name + ".json");
            // a table published for the shells' gateway sync under its method name (ItemsDrarelorClass: itemsztoclass) is served from that file
            if (!File.Exists(file) && ShellSyncGateway.TableMethods.TryGetValue(name.Replace("_", ""), out string method)) file = Path.Combine(Host.DataDir, "sync", method + ".json");
            if (!File.Exists(file)) return new JArray();
            DateTime? after = DateTime.TryParse(modifiedOn, out DateTime t) ? t : null;
            int limit = int.TryParse(topLimit, out int n) && n > 0 ? n : 200;
            var rows = JArray.Parse(File.ReadAllText(file)).OfType<JObject>()
                .Select(r => new { Row = r, On = DateTime.TryParse((string)(r["MODIFIEDON"] ?? r["ModifiedOn"]), out DateTime m) ? m : (DateTime?)null })
                .Where(r => after == null || r.On == null || r.On > after.Value).OrderBy(r => r.On).Take(limit).Select(r => r.Row);
            return new JArray(rows);
        }

        private static bool HasPermission(string userId, string code)
        {
            string file = Path.Combine(Host.DataDir, "permissions.json");
            if (!File.Exists(file)) return false;
            var codes = JObject.Parse(File.ReadAllText(file))[userId ?? ""] as JArray;
            return codes != null && codes.Any(c => string.Equals((string)c, code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
