/*
 * Asks whether waybills belong to a given partner. Callers set a comma-separated BillCodes string,
 * and LstBillCode holds the split result.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using System;
using System.Linq;
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询运单是否为指定合作方单号接口
    /// </summary>
    public class SmsQueryIstbRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.istb";
        }

        /// <summary>
        /// 运单号编号BillCode,12345,67890	string	必填
        /// </summary>
        [Required(ErrorMessage = "订单编号不能为空")]
        public string BillCodes
        {
            // Each set splits the value and appends the pieces, without clearing earlier entries.
            // Assigning twice therefore accumulates codes, and duplicates are kept. A null value
            // throws at Split.
            set
            {
                // Entries that are empty or whitespace-only are dropped, but kept entries are not
                // trimmed. For example, "12345,,67890, " yields "12345" and "67890".
                foreach (var item in value.Split(',').Where(o => !string.IsNullOrWhiteSpace(o)))
                {
                    this.LstBillCode.Add(item);
                }
            }
        }

        /// <summary>
        /// Read-only reference that starts empty; only the BillCodes setter fills it.
        /// </summary>
        public List<string> LstBillCode { get; } = new List<string>();
    }
}
