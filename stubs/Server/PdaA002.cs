// Stand-in for the PDA interface's bill upload (optype A002): stores every record of <d><p><a> under its bill code (a
// sub-bill record under its bill code and sub code SC)
// and answers Success with the character count of the records it received, as the uploaders check.
using System.Globalization;
using System.Linq;

namespace StubServer
{
    public class PdaA002 : IPdaOperation
    {
        public string OpType => "A002";

        public string Handle(PdaRequest request)
        {
            string a = string.Concat(PdaRequest.Values(request.Data, "a"));
            var lines = a.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            int saved = 0;
            foreach (string line in lines)
            {
                var record = PdaRequest.ParseRecord(line);
                string code;
                if (!record.TryGetValue("S", out code) || string.IsNullOrWhiteSpace(code)) continue;
                string sub;  // a sub-bill record (SC) is kept beside its bill's own
                PdaBillStore.Save(code.Trim() + (record.TryGetValue("SC", out sub) ? "-" + sub.Trim() : ""), line);
                saved++;
            }
            if (saved == 0)
            {
                return "<root><result>Fail</result><msg>no bill record</msg></root>";
            }
            return "<root><result>Success</result><len>" + a.Length.ToString(CultureInfo.InvariantCulture) + "</len><count>" + saved + "</count></root>";
        }
    }
}
