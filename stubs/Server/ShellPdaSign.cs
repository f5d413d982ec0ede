// Stand-in for the PDA interface's receipt operations that 006 (UploadSign) sends: A009 checks whether a bill may be
// signed, A001 stores a receipt record, A004 stores a receipt picture sent inline (base64), A024 one stored in the
// cloud store beforehand (ShellCloudStoreRoute). Receipts are kept under DataDir/pda/signs, pictures under
// DataDir/pda/signpictures. Uploads are answered Success with the length the gateway counted, as the uploader checks.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace StubServer
{
    /// <summary>The receipts and receipt pictures the PDA interface has received.</summary>
    public static class PdaSignStore
    {
        private static readonly object Gate = new object();

        private static string Dir(string name)
        {
            string d = Path.Combine(Host.DataDir, "pda", name);
            Directory.CreateDirectory(d);
            return d;
        }

        private static string Safe(string billCode) => Regex.Replace(billCode ?? "", @"[^\w\-]", "_");

        public static void SaveSign(string billCode, string record)
        {
            lock (Gate) File.WriteAllText(Path.Combine(Dir("signs"), Safe(billCode) + ".txt"), record);
        }

        public static string GetSign(string billCode)
        {
            string file = Path.Combine(Dir("signs"), Safe(billCode) + ".txt");
            lock (Gate) return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public static void SavePicture(string billCode, string ext, byte[] data)
        {
            lock (Gate) File.WriteAllBytes(Path.Combine(Dir("signpictures"), Safe(billCode) + "." + ext.TrimStart('.')), data);
        }

        public static bool HasPicture(string billCode)
        {
            lock (Gate) return Directory.GetFiles(Dir("signpictures"), Safe(billCode) + ".*").Length > 0;
        }

        /// <summary>The picture fields a–h of &lt;p&gt; (the &lt;d&gt; field holds a date, so &lt;p&gt; is read from the body).</summary>
        public static string[] PictureFields(PdaRequest request)
        {
            string p = PdaRequest.Value(request.Body, "p") ?? "";
            return "abcdefgh".Select(c => PdaRequest.Value(p, c.ToString()) ?? "").ToArray();
        }

        public static string Success(int length) =>
            "<root><result>Success</result><len>" + length.ToString(CultureInfo.InvariantCulture) + "</len></root>";

        public const string Fail = "<root><result>Fail</result></root>";
    }

    /// <summary>A009: may the bill be signed? d = 0 nothing known, 2 picture receipt held, 4 receipt held.</summary>
    public class PdaA009 : IPdaOperation
    {
        public string OpType => "A009";

        public string Handle(PdaRequest request)
        {
            string p = PdaRequest.Value(request.Body, "p") ?? "";
            string billCode = PdaRequest.Value(p, "a");
            if (string.IsNullOrWhiteSpace(billCode)) return PdaSignStore.Fail;
            billCode = billCode.Trim();
            string d = PdaSignStore.HasPicture(billCode) ? "2" : PdaSignStore.GetSign(billCode) != null ? "4" : "0";
            return "<Success><Code>0</Code><Message>Success</Message><Data><Count>1</Count><Rec><d>" + d + "</d></Rec></Data></Success>";
        }
    }

    /// <summary>A001: stores each receipt record (K=V*…) under its bill code (S).</summary>
    public class PdaA001 : IPdaOperation
    {
        public string OpType => "A001";

        public string Handle(PdaRequest request)
        {
            string a = string.Concat(PdaRequest.Values(request.Data, "a"));
            int saved = 0;
            foreach (var line in a.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string code;
                if (!PdaRequest.ParseRecord(line).TryGetValue("S", out code) || string.IsNullOrWhiteSpace(code)) continue;
                PdaSignStore.SaveSign(code.Trim(), line);
                saved++;
            }
            return saved == 0 ? PdaSignStore.Fail : PdaSignStore.Success(a.Length);
        }
    }

    /// <summary>A004: stores the receipt picture sent as base64 in f (extension in h).</summary>
    public class PdaA004 : IPdaOperation
    {
        public string OpType => "A004";

        public string Handle(PdaRequest request)
        {
            string[] f = PdaSignStore.PictureFields(request);
            if (f[1] == "" || f[5] == "") return PdaSignStore.Fail;
            byte[] data;
            try { data = Convert.FromBase64String(f[5]); }
            catch (FormatException) { return PdaSignStore.Fail; }
            PdaSignStore.SavePicture(f[1].Trim(), f[7] == "" ? "jpg" : f[7], data);
            return PdaSignStore.Success(f.Sum(v => v.Length));
        }
    }

    /// <summary>A024: records the receipt picture kept in the cloud store under f ("group/fileName").</summary>
    public class PdaA024 : IPdaOperation
    {
        public string OpType => "A024";

        public string Handle(PdaRequest request)
        {
            string[] f = PdaSignStore.PictureFields(request);
            string stored = ShellCloudStoreRoute.FileOf(f[5]);
            if (f[1] == "" || stored == null || !File.Exists(stored)) return PdaSignStore.Fail;
            PdaSignStore.SavePicture(f[1].Trim(), Path.GetExtension(stored), File.ReadAllBytes(stored));
            return PdaSignStore.Success(f.Sum(v => v.Length));
        }
    }
}
