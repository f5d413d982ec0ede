// Stand-in for the company's PDA XML interface (the address the clients keep as PdaUrl): POST /pda with
// <root><h><optype>…</optype>…</h><d>…</d></root>. Each operation type is a class implementing IPdaOperation,
// found by reflection, so an operation is added by dropping a class in its own file (Pda<optype>.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace StubServer
{
    /// <summary>One PDA operation type (optype such as A002). Returns the XML text to answer.</summary>
    public interface IPdaOperation
    {
        string OpType { get; }
        string Handle(PdaRequest request);
    }

    /// <summary>A parsed PDA request. Values are read by tag, tolerant of unescaped text inside the tags.</summary>
    public class PdaRequest
    {
        public HttpListenerContext Context { get; set; }
        public string Body { get; set; }
        public string Header { get; set; }
        public string Data { get; set; }
        public string OpType => Value(Header, "optype");
        public string SiteCode => Value(Header, "u_sitecode");
        public string UserCode => Value(Header, "u_code");

        /// <summary>Text of the first &lt;tag&gt; inside xml, its escapes decoded (null when absent).</summary>
        public static string Value(string xml, string tag)
        {
            var m = Regex.Match(xml ?? "", "<" + tag + @"\s*>(.*?)</" + tag + @"\s*>", RegexOptions.Singleline);
            return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Texts of every &lt;tag&gt; inside xml, their escapes decoded.</summary>
        public static List<string> Values(string xml, string tag)
        {
            return Regex.Matches(xml ?? "", "<" + tag + @"\s*>(.*?)</" + tag + @"\s*>", RegexOptions.Singleline)
                .Cast<Match>().Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
        }

        /// <summary>The records of &lt;d&gt;&lt;p&gt;&lt;a&gt;: one per line, each "K=V*K=V…" turned into a dictionary.</summary>
        public List<Dictionary<string, string>> Records()
        {
            var list = new List<Dictionary<string, string>>();
            foreach (string a in Values(Data, "a"))
                foreach (string line in a.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    list.Add(ParseRecord(line));
            return list;
        }

        public static Dictionary<string, string> ParseRecord(string line)
        {
            var d = new Dictionary<string, string>();
            foreach (string field in line.Split('*'))
            {
                int i = field.IndexOf('=');
                if (i > 0) d[field.Substring(0, i)] = field.Substring(i + 1);
            }
            return d;
        }
    }

    public class PdaRoute : IRoute
    {
        private static readonly Dictionary<string, IPdaOperation> Operations = typeof(PdaRoute).Assembly.GetTypes()
            .Where(t => typeof(IPdaOperation).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
            .Select(t => (IPdaOperation)Activator.CreateInstance(t))
            .ToDictionary(o => o.OpType, StringComparer.OrdinalIgnoreCase);

        public bool Handle(HttpListenerContext ctx, string body)
        {
            if (!ctx.Request.Url.AbsolutePath.StartsWith("/pda", StringComparison.OrdinalIgnoreCase)) return false;
            var request = new PdaRequest
            {
                Context = ctx,
                Body = body,
                Header = PdaRequest.Value(body, "h"),
                Data = PdaRequest.Value(body, "d")
            };
            string opType = request.OpType;
            IPdaOperation operation;
            if (opType == null || !Operations.TryGetValue(opType.Trim(), out operation))
            {
                Host.Reply(ctx, "<root><result>Fail</result><msg>unknown optype " + opType + "</msg></root>", "text/xml", 400);
                return true;
            }
            Host.Reply(ctx, operation.Handle(request), "text/xml");
            return true;
        }
    }

    /// <summary>The bills the PDA interface has received (one file per bill code, and per bill and sub code, under DataDir/pda/bills), shared by the routes that look bills up.</summary>
    public static class PdaBillStore
    {
        private static readonly object Gate = new object();
        private static string Dir
        {
            get { string d = Path.Combine(Host.DataDir, "pda", "bills"); Directory.CreateDirectory(d); return d; }
        }

        private static string FileOf(string billCode) => Path.Combine(Dir, Regex.Replace(billCode ?? "", @"[^\w\-]", "_") + ".txt");

        /// <summary>Stores one received record (K=V*K=V…) under its bill code (field S; a sub-bill's: S-SC).</summary>
        public static void Save(string billCode, string record)
        {
            lock (Gate) File.WriteAllText(FileOf(billCode), record);
        }

        public static bool Exists(string billCode)
        {
            lock (Gate) return !string.IsNullOrEmpty(billCode) && File.Exists(FileOf(billCode));
        }

        /// <summary>The stored record of a bill as a dictionary, or null.</summary>
        public static Dictionary<string, string> Get(string billCode)
        {
            lock (Gate) return Exists(billCode) ? PdaRequest.ParseRecord(File.ReadAllText(FileOf(billCode))) : null;
        }

        public static IEnumerable<string> Codes()
        {
            lock (Gate) return Directory.GetFiles(Dir, "*.txt").Select(Path.GetFileNameWithoutExtension).ToList();
        }
    }
}
