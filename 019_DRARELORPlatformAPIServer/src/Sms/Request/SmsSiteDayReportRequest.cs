/*
 * Day-report query for sms.query.dayreport, answered with SmsDayReportItem entries holding per-day
 * totals and success, failure and exception counts. StartTime is a Required string, so validation
 * fails only on null, empty or whitespace and checks no date format. SiteCode and AccountCode are
 * optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
   /// <summary>
   /// 查看按申请记录
   /// </summary>
   public class SmsSiteDayReportRequest:AbsNetGatewayRequest<SmsDayReportResponse>
    {
       protected override string ApiName()
       {
           return "sms.query.dayreport";
       }
       /// <summary>
       /// 网点编号
       /// </summary>
       public string SiteCode
       {
           get;
           set;
       }
        /// <summary>
        /// 账号编号
        /// </summary>
        public string AccountCode
       {
           get;
           set;
       }
       /// <summary>
       /// 开始时间
       /// </summary>
       [Required(ErrorMessage = "开始时间不能为空")]
       public string StartTime
       {
           get;
           set;
       }
    }
}
