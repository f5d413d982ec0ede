/*
 * Defines ReceiveInfoDataResult, a receiver record with bill code, mobile and name read from the
 * billCode, receiveMobile and receiveName keys. It also defines a Gw gateway response carrying a
 * list of these records. FindReceiveNameAndPhoneResponse reuses the same record for its single
 * result.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw;

namespace DRARELOR.Platform.API.Server.OrderCenter.Response
{
    public class FindReceiveInfoByTianJiResponse : GwGatewayResponse<List<ReceiveInfoDataResult>>
    {

    }

    /// <summary>
    /// DataInfo
    /// </summary>
    public class ReceiveInfoDataResult
    {

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("billCode")]
        public string BillCode { get; set; }

        /// <summary>
        /// 收件人手机号
        /// </summary>
        [JsonProperty("receiveMobile")]
        public string Mobile
        {
            get;
            set;
        }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("receiveName")]
        public string Name
        {
            get;
            set;
        }
    }
}
