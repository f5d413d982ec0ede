// Stand-in for the PDA interface's sign-status query (optype A021) that the waybill client sends before it takes a
// bill code (003 Utilities/SignBill.cs): <d><p><a>code|code…</a></p></d>. Answers from the receipts the PDA interface
// holds (PdaSignStore's receipt records, filled by A001): <Success><d><p><a>code</a><b>签收</b></p>…</d></Success> for the
// signed codes, or <error><reason>无数据</reason></error> when none of them is signed. Pictures sent with A004 are not
// counted: the waybill client's bill pictures (面单图片) go through that same operation.
using System;
using System.Linq;
using System.Security;
using System.Text;

namespace StubServer
{
    public class WayBillPdaA021 : IPdaOperation
    {
        public string OpType => "A021";

        public string Handle(PdaRequest request)
        {
            string p = PdaRequest.Value(request.Data, "p") ?? "";
            string codes = PdaRequest.Value(p, "a") ?? "";
            var signed = codes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim())
                .Where(c => PdaSignStore.GetSign(c) != null)
                .ToList();
            if (signed.Count == 0)
            {
                return "<error><reason>无数据</reason></error>";
            }
            var sb = new StringBuilder("<Success><d>");
            foreach (string code in signed)
            {
                sb.Append("<p><a>").Append(SecurityElement.Escape(code)).Append("</a><b>")
                  .Append("签收").Append("</b></p>");
            }
            return sb.Append("</d></Success>").ToString();
        }
    }
}
