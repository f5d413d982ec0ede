using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 获取操作记录
    /// </summary>
    public class SmsQueryModifiedRecordRequest : AbsNetGatewayRequest<SmsTraceLogResponse>
    {
        /// <summary>
        /// Reads modified records for AccountId. Default paging is page 1, size 10.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.getmodifiedrecord";
        }

        /// <summary>
        /// 户名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 短信账号编号
        /// </summary>
        [Required(ErrorMessage = "短信账号编号不能为空")]
        public string AccountId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 排序类型
        /// </summary>
        public string SortType { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// 查询总数
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 每页
        /// </summary>
        public int PageSize { get; set; } = 10;

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; } = 1;
    }
}
