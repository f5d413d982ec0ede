/*
 * Requests one page from cyvavik.synchronous.baseareaprovincemark for a StartTime–EndTime window
 * and types it as ZtSyncBaseAreaProvinceMarkResponse. Nothing here validates the fields: a
 * DateTime left unset keeps default(DateTime), and a PageIndex left unset is 0, below the
 * documented first page.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// 全网同步基础表配置到置成服务器-部分省市分部标记（置成维护）
    /// </summary>
    public class ZtSyncBaseAreaProvinceMarkRequest : AbsNetGatewayRequest<ZtSyncBaseAreaProvinceMarkResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseareaprovincemark";
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 第几页(从1开始)
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; }
    }
}
