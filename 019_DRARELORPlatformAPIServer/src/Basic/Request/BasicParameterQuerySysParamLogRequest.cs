/*
 * Pages through parameter change records via basic.parameter.querysysparamlog, typed with
 * BasicBaseModifiedRecordResponse. No field is validated. The two DateTime bounds are non-nullable
 * and default to DateTime.MinValue, the paging values default to 0, and ParameterCode and
 * ModifiedUserId may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQuerySysParamLogRequest : AbsNetGatewayRequest<BasicBaseModifiedRecordResponse>
    {
        protected override string ApiName() { return "basic.parameter.querysysparamlog"; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StarTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime{ get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>
        public string ParameterCode { get; set; }

        /// <summary>
        /// 操作员工
        /// </summary>
        public string ModifiedUserId { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public int PageSize { get; set; }
    }
}
