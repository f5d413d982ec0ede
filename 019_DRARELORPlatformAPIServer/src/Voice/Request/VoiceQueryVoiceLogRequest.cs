/*
 * Searches voice send logs for a salesperson within a date range, one page at a time, and reads
 * the reply as VoiceQuerySendLogResponse with VoiceLogs and TotalCount. StartDate, EndDate and
 * UserCode must be filled for validation to pass.
 */
using System;
using System.Web;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net.Validators;
using DRARELOR.Platform.API.Server.Voice.Response;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    /// 检索语音请求
    /// </summary>
    public class VoiceQueryVoiceLogRequest : AbsNetGatewayRequest<VoiceQuerySendLogResponse>
    {
        protected override string ApiName()
        {
            return "voice.query.voicelog";
        }
        /// <summary>
        /// 起始时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据起始时间不能为空")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据结束时间不能为空")]
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Unset paging values hold 0 and pass validation.
        /// </summary>
        public int PageSize { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// 目的号码
        /// </summary>
        public string DestinationAddress { get; set; }
        /// <summary>
        /// 业务员编号　
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public string UserCode { get; set; }

        /// <summary>
        /// Plain Required cannot catch a missing DateTime, because a boxed value type is never
        /// null, so this subclass adds that check.
        /// </summary>
        private sealed class RequiredDateAttribute : RequiredAttribute
        {
            public override bool IsValid(object value)
            {
                // Fails when the base check fails or the value equals default(DateTime), that is
                // DateTime.MinValue; a StartDate that has been set passes both checks.
                return base.IsValid(value) && !(value is DateTime && (DateTime)value == default(DateTime));
            }
        }
    }
}
