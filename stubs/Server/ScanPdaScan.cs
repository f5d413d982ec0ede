// Stand-in for the PDA interface's scan uploads of the scale-scan program (007 UploadData): optype names the scan
// table (BALANCECOME, SITEFEE, HASEEREC, HASEECOME); each record of <d><p><a> (COLUMN=value*COLUMN=value…, one a line)
// is kept under DataDir/scan/scan_<optype>.json by bill code and scan type. Records without a bill code or with a
// negative weight are refused and named in the reply as <e><s>bill code</s><m>reason</m></e>.
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public abstract class ScanPdaScan : IPdaOperation
    {
        public abstract string OpType { get; }

        /// <summary>The record's field that holds the bill code.</summary>
        protected virtual string BillCodeField => "BILL_CODE";

        public string Handle(PdaRequest request)
        {
            string a = Unescape(string.Concat(PdaRequest.Values(request.Data, "a")));
            var refused = new StringBuilder();
            int saved = 0;
            foreach (string line in a.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var record = PdaRequest.ParseRecord(line);
                record.TryGetValue(BillCodeField, out string billCode);
                record.TryGetValue("WEIGHT", out string weight);
                if (string.IsNullOrWhiteSpace(billCode))
                {
                    refused.Append("<e><s></s><m>运单编号为空</m></e>");
                    continue;
                }
                if (decimal.TryParse(weight, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal w) && w < 0)
                {
                    refused.Append("<e><s>" + SecurityElement.Escape(billCode) + "</s><m>重量为负值</m></e>");
                    continue;
                }
                var row = new JObject();
                foreach (var field in record) row[field.Key] = field.Value;
                row["U_CODE"] = request.UserCode;
                row["U_SITECODE"] = request.SiteCode;
                record.TryGetValue("SCAN_TYPE", out string scanType);
                row["KEY"] = billCode + "/" + scanType;
                ScanStore.Put("scan_" + OpType.ToLowerInvariant(), "KEY", row);
                saved++;
            }
            return "<root><result>Success</result><len>" + a.Length.ToString(CultureInfo.InvariantCulture) + "</len><count>" + saved + "</count>" + refused + "</root>";
        }

        private static string Unescape(string xml) =>
            xml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
    }

    public class ScanPdaBalanceCome : ScanPdaScan { public override string OpType => "BALANCECOME"; }
    public class ScanPdaSiteFee : ScanPdaScan { public override string OpType => "SITEFEE"; }
    public class ScanPdaHaseeRec : ScanPdaScan { public override string OpType => "HASEEREC"; }
    public class ScanPdaHaseeCome : ScanPdaScan { public override string OpType => "HASEECOME"; }
}
