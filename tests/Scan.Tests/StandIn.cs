using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Scan.Tests
{
    /// <summary>
    /// One back-end stand-in for the tests of this assembly, on a free port; the working directory holds the
    /// EnvConfig file through which the gateway client and the scan program find it.
    /// </summary>
    public static class StandIn
    {
        public static readonly int Port;
        public static readonly string Dir;
        public static readonly string DataDir;
        private static readonly StubServer.Host host;

        static StandIn()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Dir = Path.Combine(Path.GetTempPath(), "ScanTests" + Guid.NewGuid().ToString("N"));
            DataDir = Path.Combine(Dir, "ServerData");
            Directory.CreateDirectory(Dir);
            string[] names = { "ZhongTai", "CheckPermissions", "YuEPDA", "QuerySwitchs", "SiteOrCenter", "CenterSiteQF", "UploadData", "Intercept",
                "WhiteListValidation", "DRARELORSortService", "QuerySiteAccountInfoBySiteIdAndUserCode", "ExtranstRealName", "InterIsRecScan",
                "ScanPdaUrl", "GetDescUrl", "PicCloud", "IsChildSite" };
            var json = new StringBuilder("{\"EnvSwap\":0,\"EnvConfigUrls\":[");
            for (int i = 0; i < names.Length; i++)
            {
                string url = "http://127.0.0.1:" + Port + "/" + (names[i] == "ZhongTai" ? "gateway" : names[i]);
                json.Append(i > 0 ? "," : "").Append("{\"ConfigName\":\"" + names[i] + "\",\"TestUrl\":\"" + url + "\",\"ReleaseUrl\":\"" + url + "\"}");
            }
            File.WriteAllText(Path.Combine(Dir, "EnvConfig"), json.Append("]}").ToString());
            Environment.CurrentDirectory = Dir;
            host = new StubServer.Host(Port, DataDir);
            host.Start();
        }

        /// <summary>Touching this starts the stand-in.</summary>
        public static string Url => "http://127.0.0.1:" + Port + "/";
    }
}
