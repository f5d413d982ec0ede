/*
 * Requests a page from cyvavik.synchronous.syncformulaapi for one site and types it as
 * ZtSyncFormulaApiResponse. ZtSyncDeleteFormulaApiRequest carries the same fields.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// The fields keep lower-camel names with no JsonProperty attribute, matching the names in
    /// their doc comments. None is nullable, so any field left unset is 0.
    /// </summary>
    public class ZtSyncFormulaApiRequest : AbsNetGatewayRequest<ZtSyncFormulaApiResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.syncformulaapi";
        }

        /// <summary>
        /// 网点ID,提供给ZOPS做过滤时使用<para>JsonProperty：useSiteId</para>
        /// </summary>
        public long useSiteId { get; set; }
        /// <summary>
        /// 开始时间,毫秒<para>JsonProperty：startTime</para>
        /// </summary>
        public long startTime { get; set; }
        /// <summary>
        /// 结束时间<para>JsonProperty：endTime</para>
        /// </summary>
        public long endTime { get; set; }
        /// <summary>
        /// 第几页<para>JsonProperty：pageNo</para>
        /// </summary>
        public int pageNo { get; set; }
        /// <summary>
        /// 每页记录数<para>JsonProperty：pageSize</para>
        /// </summary>
        public int pageSize { get; set; }
    }
}
