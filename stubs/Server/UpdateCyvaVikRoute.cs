// Stand-in for the update file server of DRARELOR.CyvaVik.Update (025), written from its calls: plain GETs under
// /CyvaVikUpdate/ answered from DataDir/CyvaVikUpdate (the address LocalUpdate.xml names as ServerDownUrl):
//   ServerConfig.xml    <ServerConfig url="http://127.0.0.1:8765/CyvaVikUpdate"><Content><line>…</line></Content>
//                         <ConfigFile version="6.2026.12.18" force="false" degrade="false" /></ServerConfig>
//   ProvinceConfig.xml  <ProvinceConfig><Provinces all="false"><Province name="…" starttime="…" endtime="…" enable="true" /></Provinces></ProvinceConfig>
//   <version>/<version>.xml  the version manifest; when no such file is published it is computed from the files in
//                         <version>/ (name, version, MD5 hash, path, size of each)
//   <version>/<file>    the files themselves
// Publishing a version: copy its files into DataDir/CyvaVikUpdate/<version>/ and set version="<version>" in ServerConfig.xml.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StubServer
{
    public class UpdateCyvaVikRoute : IRoute
    {
        private const string Prefix = "CyvaVikUpdate/";

        public bool Handle(HttpListenerContext ctx, string body)
        {
            // the updater joins its addresses with "/" and "//": collapse repeated slashes
            var path = Regex.Replace(Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath), "/+", "/").TrimStart('/');
            if (!path.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)) return false;
            var folder = Path.Combine(Host.DataDir, "CyvaVikUpdate");
            var relative = path.Substring(Prefix.Length);
            if (relative.Split('/').Any(p => p == "..")) return false;
            var file = Path.Combine(folder, relative);
            if (File.Exists(file))
            {
                Host.Reply(ctx, File.ReadAllBytes(file), relative.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml" : "application/octet-stream");
                return true;
            }
            var m = Regex.Match(relative, @"^([^/]+)/\1\.xml$");
            if (m.Success && Directory.Exists(Path.Combine(folder, m.Groups[1].Value)))
            {
                Host.Reply(ctx, Manifest(folder, m.Groups[1].Value).ToString(), "text/xml");
                return true;
            }
            return false;
        }

        /// <summary>The version manifest of the files published in folder/version.</summary>
        private static XDocument Manifest(string folder, string version)
        {
            var dir = Path.Combine(folder, version);
            var server = new XElement("Server");
            foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f))
            {
                var name = f.Substring(dir.Length + 1).Replace('\\', '/');
                server.Add(new XElement("file", new XAttribute("name", name),
                    new XElement("item",
                        new XElement("version", version),
                        new XElement("hash", UpdateScanRoute.Md5(f)),
                        new XElement("path", version + "/" + name),
                        new XElement("remark", ""),
                        new XElement("size", new FileInfo(f).Length))));
            }
            return new XDocument(server);
        }
    }
}
