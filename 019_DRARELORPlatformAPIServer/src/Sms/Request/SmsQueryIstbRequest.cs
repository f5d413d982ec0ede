/*
 * Builds the list of bill codes for sms.query.istb from a comma-separated string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsQueryIstbRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.istb";
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        [Required(ErrorMessage = "订单编号不能为空")]
        public string BillCodes
        {
            set
            {
                // Each set splits on commas, drops empty or whitespace-only pieces and appends the
                // rest untrimmed. For example, "A1,, B2" adds "A1" and " B2". A null value throws
                // from Split.
                foreach (var aa in value.Split(',').Where(o => !string.IsNullOrWhiteSpace(o)))
                    LstBillCode.Add(aa);
            }
        }

        /// <summary>
        /// The list is created once and only appended to, so repeated sets of BillCodes accumulate,
        /// duplicates included.
        /// </summary>
        public List<string> LstBillCode { get; } = new List<string>();
    }
}
