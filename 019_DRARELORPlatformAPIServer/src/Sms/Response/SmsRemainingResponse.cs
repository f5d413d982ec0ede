using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
   /// <summary>
   /// The payload is an array with one remaining-count row per AccountCode.
   /// SmsAccountRemainigRequest returns this type.
   /// </summary>
   public class SmsRemainingResponse:NetGatewayResponse<SmsRemainingItem[]>
    {
    }
   /// <summary>
   /// 剩余数量返回对象
   /// </summary>
   public class SmsRemainingItem 
   {
       /// <summary>
       /// 编号
       /// </summary>
       public string AccountCode { get; set; }
       /// <summary>
       /// 剩余数量
       /// </summary>
       public int RemainingNumber { get; set; }
   }
}
