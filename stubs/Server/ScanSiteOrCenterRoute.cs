// Stand-in for the site-type query of the scan programs (EnvConfig "SiteOrCenter"): answers result 1 for a
// transfer centre and 0 otherwise, from the site codes kept in DataDir/site/centers.json (["S01", ...]).
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class ScanSiteOrCenterRoute : IRoute
    {
        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("/SiteOrCenter")) return false;
            string siteCode = (string)JObject.Parse(string.IsNullOrEmpty(body) ? "{}" : body)["siteCode"];
            string file = Path.Combine(Host.DataDir, "site", "centers.json");
            var centers = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).Select(t => (string)t) : Enumerable.Empty<string>();
            Host.Reply(ctx, new JObject { ["result"] = centers.Contains(siteCode) ? 1 : 0 }.ToString(Formatting.None));
            return true;
        }
    }
}
