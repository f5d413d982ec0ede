using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 账户修改记录
    /// </summary>
    public class SmsQueryModifiedRecordRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// StartTime and EndTime are non-nullable, so an unset value goes out as DateTime.MinValue
        /// rather than being omitted.
        /// </summary>
        protected override string ApiName()
        {
            // Pages default to size 10 from page 1.
            return "sms.query.getmodifiedrecord";
        }
        /// <summary>
        /// 操作员名称UserName,13800138000	string	可选
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 短信账号编号AccountId,31952	string	必填
        /// </summary>
        [Required(ErrorMessage = "短信账号编号不能为空")]
        public string AccountId { get; set; }
        /// <summary>
        /// 开始时间StartTime,2012-10-18 00:00:00 datetime	可选
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间EndTime，2012-11-18 00:00:00	datetime	可选
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 排序方式SortType,desc	string	可选
        /// </summary>
        public string SortType { get; set; }
        /// <summary>
        /// 排序字段SortField,ModifyTime	string	可选
        /// </summary>
        public string SortField { get; set; }
        /// <summary>
        /// 返回的记录总数,RecordCount	int	必填
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 分页大小PageSize	int	必填
        /// </summary>
        public int PageSize { get; set; } = 10;
        /// <summary>
        /// 分页索引PageIndex	int	必填
        /// </summary>
        public int PageIndex { get; set; } = 1;
    }
}
