/*
 * Reply to sms.mobile.billcode, which adds RecMobile and RecName as flat properties beside the
 * base response fields.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// sms.mobile.billcode的返回对象
    /// </summary>
    public class SmsMobileBillcodeResponse : NetGatewayResponse
    {
        public string RecMobile { get; set; }

        public string RecName { get; set; }
    }
}
